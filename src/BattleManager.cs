using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BrivaVia;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the battle scene: the preparer fills the slots from BattleTransporter's builds, then turns
/// follow each other until one side has no card left. Between turns the player may tap abilities
/// and backups; the next turn starts when the pause runs out or the next-turn button is tapped. In
/// a turn the enemy AI (and on auto battle the player's) deploys backups and switches abilities
/// on, and the battle cards of both sides act in initiative order: the ability if switched on, then
/// the attack. A lost battle that allows a last stand offers GameOver's revive. The result goes
/// back through BattleTransporter to the scene it names.
/// </summary>
public class BattleManager : MonoBehaviour
{
    private static BattleManager instance;
    public static BattleManager Instance { get { return instance; } }

    public BattleUI UI;
    public BattleDirector battleDirector;
    public AbstractBattlePreparer battlePreparer;
    public AbstractBattleAI enemyAI;
    /// <summary>
    /// Plays the player's side on auto battle, and deploys the player's backups when no card of
    /// theirs is left in battle.
    /// </summary>
    public AbstractBattleAI playerAI;

    public float turnPauseSeconds = 2f;
    public float abilityPauseSeconds = 0.3f;
    public float speedUpFactor = 2f;
    /// <summary>
    /// Gems for the first revive; each revive paid with gems adds as much again.
    /// </summary>
    public int reviveGemsPrice = 20;
    public int maxAdRevives = 1;

    public int AdReviveCount { get; set; }
    public int GemsReviveCount { get; set; }
    public int ExtraAdsViewed { get; set; }
    public ObscuredInt ExtraGemsSpent { get; set; }

    /// <summary>
    /// How much faster than normal the battle runs (speed-up toggle).
    /// </summary>
    public float Speed { get { return UI.speedUpToggle.isOn ? speedUpFactor : 1f; } }

    private bool turnRunning;
    private bool nextTurnNow;
    private bool lastStandOpen;
    private bool revived;
    private bool over;

    private BattleObserver Observer { get { return battleDirector.battleObserver; } }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    void Start()
    {
        BattleTransporter.Instance.PlayerCardsKilled = 0;
        enemyAI.PlayerSide = PLAYER_SIDE.Enemy;
        playerAI.PlayerSide = PLAYER_SIDE.Hero;
        foreach (BackupCardSlot slot in UI.playerBackupSlots)
        {
            slot.TappedEvent += BackupTapped;
        }
        UI.gameOver.OnReviveEvent = Revived;
        UI.gameOver.OnSkipEvent = LastStandSkipped;

        battlePreparer.PrepareBattle();
        NameCards();
        StartCoroutine(Fight());
    }

    #region Player taps

    public void NextTurn()
    {
        if (!turnRunning)
        {
            nextTurnNow = true;
        }
    }

    public void Surrender()
    {
        if (!over)
        {
            StopAllCoroutines();
            Finish(false);
        }
    }

    public void ToggleAutoBattle()
    {
        UI.autoBattleToggle.isOn = !UI.autoBattleToggle.isOn;
    }

    public void ToggleSpeedUp()
    {
        UI.speedUpToggle.isOn = !UI.speedUpToggle.isOn;
    }

    private void BackupTapped(BackupCardSlot backupSlot)
    {
        BattleCardSlot battleSlot = Observer.GetFirstEmptyBattleSlot(PLAYER_SIDE.Hero);
        if (!turnRunning && !over && backupSlot.BattleCard != null && battleSlot != null)
        {
            battleDirector.battleManipulator.DeployBackup(battleSlot, backupSlot);
            RefreshControls(true);
        }
    }

    #endregion

    /// <summary>
    /// Names the cards in battle after their slots (Hero1-4, Enemy1-4), so that taps reach them.
    /// </summary>
    public void NameCards()
    {
        for (int i = 0; i < UI.playerBattleSlots.Length; i++)
        {
            if (UI.playerBattleSlots[i].BattleCard != null)
            {
                UI.playerBattleSlots[i].BattleCard.name = "Hero" + (i + 1);
            }
        }
        for (int i = 0; i < UI.enemyBattleSlots.Length; i++)
        {
            if (UI.enemyBattleSlots[i].BattleCard != null)
            {
                UI.enemyBattleSlots[i].BattleCard.name = "Enemy" + (i + 1);
            }
        }
    }

    private IEnumerator Fight()
    {
        while (true)
        {
            if (!Observer.HasAnyCard(PLAYER_SIDE.Enemy))
            {
                Finish(true);
                yield break;
            }
            if (!Observer.HasAnyCard(PLAYER_SIDE.Hero))
            {
                if (!BattleTransporter.Instance.AllowLastStand)
                {
                    Finish(false);
                    yield break;
                }
                lastStandOpen = true;
                revived = false;
                UI.gameOver.Show(reviveGemsPrice * (GemsReviveCount + 1), AdReviveCount < maxAdRevives);
                while (lastStandOpen)
                {
                    yield return null;
                }
                if (!revived)
                {
                    Finish(false);
                    yield break;
                }
                FillPlayerSideAgain();
            }

            RefreshControls(true);
            float waited = 0f;
            while (!nextTurnNow && waited < turnPauseSeconds)
            {
                yield return null;
                waited += Time.deltaTime * Speed;
            }
            nextTurnNow = false;
            RefreshControls(false);

            yield return PlayTurn();
        }
    }

    private IEnumerator PlayTurn()
    {
        turnRunning = true;
        bool auto = UI.autoBattleToggle.isOn;

        enemyAI.DeployBackupCards();
        enemyAI.ActivateAbilities();
        if (auto || Observer.GetAllBattleCards(PLAYER_SIDE.Hero).Length == 0)
        {
            playerAI.DeployBackupCards();
        }
        if (auto)
        {
            playerAI.ActivateAbilities();
        }

        // Highest initiative first; on a tie the player's cards, then the lower slot.
        List<BattleCard> order = Observer.GetAllBattleCards(PLAYER_SIDE.Hero)
            .Concat(Observer.GetAllBattleCards(PLAYER_SIDE.Enemy))
            .OrderByDescending(card => (int)card.Initiative).ToList();

        foreach (BattleCard card in order)
        {
            if (card.Slot == null)
            {
                continue;
            }
            if (card.IsAbilityApplicable())
            {
                card.ApplyAbility();
                yield return new WaitForSeconds(abilityPauseSeconds / Speed);
            }
            if (card.Slot != null)
            {
                yield return card.Attack();
            }
            if (!Observer.HasAnyCard(PLAYER_SIDE.Hero) || !Observer.HasAnyCard(PLAYER_SIDE.Enemy))
            {
                break;
            }
        }

        foreach (BattleCard card in Observer.GetAllBattleCards(PLAYER_SIDE.Hero).Concat(Observer.GetAllBattleCards(PLAYER_SIDE.Enemy)))
        {
            card.NextTurnAbility();
        }
        // a card reborn in the turn is a new one
        NameCards();
        turnRunning = false;
    }

    /// <summary>
    /// Between turns the next-turn button and the backups that have a free battle slot can be
    /// tapped.
    /// </summary>
    private void RefreshControls(bool betweenTurns)
    {
        UI.nextTurnButton.interactable = betweenTurns;
        UI.nextTurnParticles.SetActive(betweenTurns);
        bool freeSlot = Observer.IsAnyBattleSlotEmpty(PLAYER_SIDE.Hero);
        foreach (BackupCardSlot slot in UI.playerBackupSlots)
        {
            slot.Interactable = betweenTurns && freeSlot && slot.BattleCard != null;
        }
    }

    private void Revived()
    {
        revived = true;
        lastStandOpen = false;
    }

    private void LastStandSkipped()
    {
        lastStandOpen = false;
    }

    /// <summary>
    /// The revive brings the player's whole build back, as the battle started.
    /// </summary>
    private void FillPlayerSideAgain()
    {
        List<CardDefinition> build = BattleTransporter.Instance.PlayerBuild;
        for (int i = 0; i < build.Count && i < UI.playerBattleSlots.Length + UI.playerBackupSlots.Length; i++)
        {
            BattleCard card = CardFactory.Instance.CreateBattleCard(build[i]);
            if (i < UI.playerBattleSlots.Length)
            {
                UI.playerBattleSlots[i].BattleCard = card;
            }
            else
            {
                UI.playerBackupSlots[i - UI.playerBattleSlots.Length].BattleCard = card;
            }
        }
        NameCards();
    }

    private void Finish(bool won)
    {
        over = true;
        BattleTransporter transporter = BattleTransporter.Instance;
        transporter.BattleWon = won;
        transporter.BattleFoughtCurrently = true;
        transporter.ExtraAdsViewedInBattle = ExtraAdsViewed;
        transporter.ExtraGemsSpentInBattle = ExtraGemsSpent;
        if (won)
        {
            Lantelin.Stats.battlesWon.Add(1);
        }
        SceneManager.LoadScene(transporter.ReturnSceneName);
    }
}
