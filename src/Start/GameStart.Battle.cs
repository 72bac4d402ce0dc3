using EnergyBarToolkit;
using UnityEngine;

/// <summary>
/// The "Battle" scene: BattleManager with its director, the static preparer and the two AIs, and the
/// battle UI with four battle and four backup slots a side. Typed names: BattleManager (NextTurn,
/// Surrender, ToggleAutoBattle, ToggleSpeedUp), the cards in battle Hero1-4 (AbilityTapped,
/// ShowDescription) and Enemy1-4, the backup slots HeroBackup1-4 (Tapped), GameOver (TappedSkip,
/// TappedWatchAd, TappedGems). Also the objects of the battle kept across scenes, and the
/// prefabs: the battle card and the pooled hit marks, particles and ability icons.
/// </summary>
public static partial class GameStart
{
    public const string BattleScene = "Battle";

    private static GameObject hitMarkTemplate;

    /// <summary>
    /// BattleTransporter and the ads managers, kept across scenes.
    /// </summary>
    private static void BuildBattleKept()
    {
        Headless.Create<BattleTransporter>("BattleTransporter");
        Headless.Create<UnityAdsManager>("UnityAdsManager");
        Headless.Create<ChartboostAdsManager>("ChartboostAdsManager");
    }

    private static void BuildBattle()
    {
        BuildBattlePools();

        BattleUI ui = Headless.Create<BattleUI>("BattleUI");
        ui.nextTurnParticles.SetActive(false);
        ui.playerBattleSlots = BattleSlots(ui.transform, PLAYER_SIDE.Hero, -2f);
        ui.enemyBattleSlots = BattleSlots(ui.transform, PLAYER_SIDE.Enemy, 2f);
        ui.playerBackupSlots = BackupSlots(ui.transform, "HeroBackup", -4f);
        ui.enemyBackupSlots = BackupSlots(ui.transform, "EnemyBackup", 4f);

        GameOver gameOver = Headless.Create<GameOver>("GameOver", ui.transform);
        PanelHoldingAll(gameOver, gameOver.panel);
        gameOver.adButton.transform.SetParent(gameOver.adButtonGO.transform, false);
        gameOver.adButton.onClick.AddListener(gameOver.TappedWatchAd);
        gameOver.gemsButton.onClick.AddListener(gameOver.TappedGems);
        gameOver.skipButton.onClick.AddListener(gameOver.TappedSkip);
        ui.gameOver = gameOver;

        BattleBar bar = Headless.Create<BattleBar>("BattleBar", ui.transform);
        bar.bar = Headless.Create<EnergyBar>("EnergyBar", bar.transform);
        bar.barUI = Headless.Create<FilledRendererUGUI>("FilledRenderer", bar.transform);
        bar.barUI.spritesForeground.Add(new SpriteTex());

        BattleManager manager = Headless.Create<BattleManager>("BattleManager");
        manager.UI = ui;
        manager.battleDirector = Headless.Create<BattleDirector>("BattleDirector", manager.transform);
        manager.battlePreparer = Headless.Create<BattlePreparer_Static>("BattlePreparer", manager.transform);
        manager.enemyAI = Headless.Create<BattleAI_Simple>("EnemyAI", manager.transform);
        manager.playerAI = Headless.Create<BattleAI_Simple>("PlayerAI", manager.transform);
    }

    private static BattleCardSlot[] BattleSlots(Transform parent, PLAYER_SIDE side, float y)
    {
        BattleCardSlot[] slots = new BattleCardSlot[4];
        for (int i = 0; i < slots.Length; i++)
        {
            BattleCardSlot slot = Headless.Create<BattleCardSlot>(side + "Slot" + (i + 1), parent);
            slot.slotIndex = i;
            slot.side = side;
            slot.curve = Headless.Create<BCurve3>("Curve", slot.transform);
            slot.transform.localPosition = new Vector3(2f * i - 3f, y, 0f);
            slots[i] = slot;
        }
        return slots;
    }

    private static BackupCardSlot[] BackupSlots(Transform parent, string name, float y)
    {
        BackupCardSlot[] slots = new BackupCardSlot[4];
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i] = Headless.Create<BackupCardSlot>(name + (i + 1), parent);
            slots[i].transform.localPosition = new Vector3(2f * i - 3f, y, 0f);
        }
        return slots;
    }

    /// <summary>
    /// The battle card: a card face (its status texts on their badges) with the card's rules and
    /// its mover.
    /// </summary>
    private static BattleCard BattleCardPrefab()
    {
        CardUI face = Headless.Prefab<CardUI>("BattleCard");
        face.stars = new GameObject[3];
        face.slots = new TokenSlot[3];
        for (int i = 0; i < 3; i++)
        {
            face.stars[i] = new GameObject("Star" + (i + 1));
            face.stars[i].transform.SetParent(face.transform, false);
            face.slots[i] = Headless.Create<TokenSlot>("TokenSlot" + (i + 1), face.transform);
        }
        face.armorText.transform.SetParent(face.armorGO.transform, false);
        face.shieldText.transform.SetParent(face.shieldGO.transform, false);
        face.attackCountText.transform.SetParent(face.attackCountGO.transform, false);
        face.thornsText.transform.SetParent(face.thornsGO.transform, false);
        face.lifeLeechText.transform.SetParent(face.lifeLeechGO.transform, false);
        face.abilityCooldownText.transform.SetParent(face.abilityCooldownGO.transform, false);
        face.gameObject.AddComponent<MoveOnBCurve>().enabled = false;
        return face.gameObject.AddComponent<BattleCard>();
    }

    /// <summary>
    /// The pools the battle asks FastPoolManager for by id, made once.
    /// </summary>
    private static void BuildBattlePools()
    {
        if (hitMarkTemplate)
        {
            return;
        }
        hitMarkTemplate = Pooled<HitMark>("HitMark", 1);
        FastPoolManager.CreatePool(1, hitMarkTemplate);
        FastPoolManager.CreatePool(2, Pooled<ReturnToPool>("DeathParticles", 2));
        FastPoolManager.CreatePool(3, Pooled<AbilityIcon>("HealIcon", 3));
        FastPoolManager.CreatePool(4, Pooled<AbilityIcon>("DamageDownIcon", 4));
        FastPoolManager.CreatePool(5, Pooled<AbilityIcon>("DamageUpIcon", 5));
        FastPoolManager.CreatePool(6, Pooled<ReturnToPool>("RebirthParticles", 6));
        FastPoolManager.CreatePool(7, Pooled<ReturnToPool>("BreakTauntParticles", 7));
        FastPoolManager.CreatePool(8, Pooled<AbilityIcon>("ArmorUpIcon", 8));
        FastPoolManager.CreatePool(9, Pooled<AbilityIcon>("ArmorDownIcon", 9));
    }

    /// <summary>
    /// A pooled template that goes back to its pool a second after it is taken (its animation's
    /// length).
    /// </summary>
    private static GameObject Pooled<T>(string name, int poolId) where T : Component
    {
        GameObject template = Headless.Prefab<T>(name).gameObject;
        ReturnToPool back = template.GetComponent<ReturnToPool>() ?? template.AddComponent<ReturnToPool>();
        back.poolId = poolId;
        return template;
    }
}
