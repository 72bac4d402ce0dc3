/*
 * Builds a battle card's combat stats from a card definition and its table row, keeps them shown
 * on the card's CardUI, and resolves attacks, damage, healing, death and rebirth. Assigning
 * CardDefinition is the entry point: it looks up the row, copies base values into current ones,
 * creates the ability manager, and then RefreshAll pushes everything to the UI and folds token
 * bonuses into HP, damage, initiative, armor and thorns. Attack is a coroutine that asks the
 * battle manipulator to move the card, then waits while OnHit applies damage and OnReturn chains
 * any remaining strikes. Setters of displayed stats update the UI at once. The HP setter also
 * re-checks crazy mode, which adds damage, armor or taunt while HP is at or below a fraction of
 * MaxHP.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Google2u;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleCard : MonoBehaviour
{

    private CardUI ui;
    private MoveOnBCurve mover;

    /// <summary>
    /// Set true when an attack sequence starts. OnReturn clears it when no strike or no target
    /// remains, and Attack polls it every frame.
    /// </summary>
    private bool cardInTransition = false;
    /// <summary>
    /// Strikes still to perform in the current attack. Attack resets it from AttackCount and
    /// OnReturn decrements it.
    /// </summary>
    private int attackLeft;

    CardAbilityManager abilityManager;

    private CardDefinition cd;

    private Cards.rowIds rowID;
    private CardsRow dataRow;
    private CardConfig cardConfig;
    private AbilityConfig abilityConfig;

    /// <summary>
    /// ObscuredInt and ObscuredFloat come from the anti-cheat package and keep stat values obscured
    /// in memory. They convert implicitly to and from int and float in the arithmetic below.
    /// </summary>
    private ObscuredInt lvl = 0;
    private ObscuredInt hp;
    private ObscuredInt normalDmg;
    private ObscuredInt initiative;
    private CARD_RARITY rarity;

    private ObscuredInt tokenSlots;
    private TokenDefinition[] tokens;

    /// <summary>
    /// Taunt granted by crazy mode, kept apart from taunt. Breaking taunt and leaving crazy mode
    /// each clear only their own flag, and Taunt reports the OR of both.
    /// </summary>
    private bool crazyModeTaunt = false;
    private bool taunt;
    private bool ignoresTaunt;

    private ObscuredInt attackCount;
    private ObscuredInt normalArmor;
    private ObscuredInt shield;

    private ObscuredFloat breakTauntProbability;
    private ObscuredInt lifeLeech;

    private ObscuredInt thorns;
    private bool ignoresShield;

    private bool isCrazyMode = false;
    /// <summary>
    /// Result of the last HP threshold test. isCrazyMode records whether the bonuses are currently
    /// applied, so CheckCrazyMode acts only when the two differ.
    /// </summary>
    private bool crazyModeByHp = false;

    /// <summary>
    /// Bonuses that DMG and Armor add on top of normalDmg and normalArmor while crazy mode is
    /// active; zero otherwise.
    /// </summary>
    private ObscuredInt crazyModeAddDmg = 0;
    private ObscuredInt crazyModeAddArmor = 0;

    /// <summary>
    /// FastPoolManager pool identifiers used to spawn the hit mark and the death, rebirth and
    /// taunt-break particles.
    /// </summary>
    public int hitMarkCustomPoolID = 1;
    public int deadParticlesCustomPoolID = 2;
    public int rebirthParticlesCustomPoolID = 6;
    public int breakTauntParticlesCustomPoolID = 7;

    private bool canShowDescription = true;

    /// <summary>
    /// Added before Mathf.RoundToInt, which rounds exact halves to the even neighbour. Without it,
    /// 5 * 0.5 = 2.5 rounds to 2; with it, 2.501 rounds to 3.
    /// </summary>
    private float roundEpsilon = 0.001f;

    /// <summary>
    /// Fetches the CardUI from the same GameObject on first use and caches it. Every stat setter
    /// writes through it, so the component must exist before any stat is assigned.
    /// </summary>
    public CardUI UI
    {
        get
        {
            if (ui == null)
            {
                ui = this.GetComponent<CardUI>();
            }
            return ui;
        }

    }

    public MoveOnBCurve Mover
    {
        get
        {
            if (mover == null)
            {
                mover = this.GetComponent<MoveOnBCurve>();
            }
            return mover;
        }
    }

    public BattleCardSlot Slot { get; set; }

    /// <summary>
    /// Assigning a definition fully (re)initialises the card: current stats are reset to base
    /// values and the ability manager is recreated.
    /// </summary>
    public CardDefinition CardDefinition
    {
        get { return cd; }
        set
        {
            cd = value;

            // The row ID is built as Type_Lvl, so type RAT at level 0 parses to RAT_0. An unknown
            // combination falls back to RAT_0 instead of throwing.
            try
            {
                RowID = (Cards.rowIds)Enum.Parse(typeof(Cards.rowIds), cd.Type + "_" + cd.Lvl);
            }
            catch (ArgumentException)
            {
                RowID = Cards.rowIds.RAT_0;
            }

            // DataRow must be set first: CardConfig, every stat below and the HP setter's
            // crazy-mode check all read it.
            DataRow = Cards.Instance.GetRow(RowID);
            this.CardConfig = CardFactory.Instance.GetCardConfigByType(DataRow._Type);

            Lvl = DataRow._Lvl;
            BaseHP = DataRow._HP;
            // MaxHP is assigned before HP because the HP setter compares HP to MaxHP for the
            // damaged mark and the crazy-mode threshold.
            MaxHP = BaseHP;
            HP = MaxHP;
            BaseDMG = DataRow._Damage;
            NormalDmg = BaseDMG;
            BaseInitiative = DataRow._Initiative;
            Initiative = BaseInitiative;
            TokenSlots = DataRow._TokenSlots;
            // Rarity and attack type are parsed without a fallback, so a table string that does
            // not match the enum throws ArgumentException here.
            Rarity = (CARD_RARITY)Enum.Parse(typeof(CARD_RARITY), DataRow._Rarity);
            Tokens = cd.TokenDefinitions;

            InitTaunt = DataRow._Taunt;
            Taunt = InitTaunt;
            InitIgnoresTaunt = DataRow._IgnoresTaunt;
            IgnoresTaunt = InitIgnoresTaunt;
            BaseBreakTauntProbability = DataRow._BreakTauntProbability;
            BreakTauntProbability = BaseBreakTauntProbability;

            BaseAttackCount = DataRow._AttackCount;
            AttackCount = BaseAttackCount;

            // Armor and thorns from the table are clamped to at least 0; the other stats are taken
            // as they are.
            BaseArmor = Mathf.Max(0, DataRow._Armor);
            NormalArmor = BaseArmor;
            BaseShield = DataRow._Shield;
            Shield = BaseShield;
            AttackType = (ATTACK_TYPE)Enum.Parse(typeof(ATTACK_TYPE), DataRow._AttackType);
            BaseLifeLeech = DataRow._LifeLeech;
            LifeLeech = BaseLifeLeech;
            BaseThorns = Mathf.Max(0, DataRow._Thorns);
            Thorns = BaseThorns;
            IgnoresShield = DataRow._IgnoresShield;
            // A non-empty _Rebirth names the row this card turns into when it dies. Its token-free
            // definition is built now, so Rebirth only has to ask the factory for a new card.
            CanRebirth = !String.IsNullOrEmpty(DataRow._Rebirth);
            if (CanRebirth)
            {
                try
                {
                    RebirthRowID = (Cards.rowIds)Enum.Parse(typeof(Cards.rowIds), DataRow._Rebirth);
                }
                catch (ArgumentException)
                {
                    RebirthRowID = Cards.rowIds.RAT_0;
                }

                CardsRow rebirthCardsRow = Cards.Instance.GetRow(RebirthRowID);
                RebirthCardDefinition = CardDefinition.FromData(rebirthCardsRow._Type, rebirthCardsRow._Lvl, null);
            }

            this.AbilityConfig = CardFactory.Instance.GetAbilityConfigByType(DataRow._Ability_Sprite);
            abilityManager = CardAbilityManager.FromDataRow(this, DataRow);
            // RefreshAll runs last because it reads CardConfig, AbilityConfig and Tokens, all of
            // which are set above.
            RefreshAll();
        }
    }

    public Cards.rowIds RowID
    {
        get
        {
            return rowID;
        }

        private set
        {
            this.rowID = value;
        }
    }

    bool CanRebirth
    {
        get;set;
    }

    Cards.rowIds RebirthRowID
    {
        get;set;
    }

    CardDefinition RebirthCardDefinition
    {
        get;set;
    }

    private CardsRow DataRow
    {
        get
        {
            return this.dataRow;
        }

        set
        {
            this.dataRow = value;
        }
    }

    private CardConfig CardConfig
    {
        get
        {
            return this.cardConfig;
        }

        set
        {
            this.cardConfig = value;
        }
    }

    public AbilityConfig AbilityConfig
    {
        get
        {
            return this.abilityConfig;
        }

        private set
        {
            this.abilityConfig = value;
        }
    }

    public int Lvl
    {
        get { return lvl; }
        private set { lvl = value; }
    }

    public ObscuredInt BaseHP
    {
        get;
        private set;
    }

    public ObscuredInt MaxHP
    {
        get;
        private set;
    }

    /// <summary>
    /// Every change refreshes the UI value and damaged mark, re-runs the crazy-mode threshold test
    /// and posts BattleCardHpChanged with this GameObject as sender. The value is not clamped, so
    /// GotHit can drive it to zero or below.
    /// </summary>
    public ObscuredInt HP
    {
        get { return hp; }
        private set
        {
            hp = value;

            this.UI.SetHP(hp);
            this.UI.MarkHPAsDamaged(HP < MaxHP);

            CheckCrazyModeTriggerHP();

            NotificationCenter.DefaultCenter.PostNotification(this.gameObject, "BattleCardHpChanged");
        }
    }

    public ObscuredInt BaseDMG
    {
        get;
        private set;
    }

    /// <summary>
    /// Damage before the crazy-mode bonus. The setter displays DMG, which includes the bonus.
    /// </summary>
    ObscuredInt NormalDmg
    {
        get { return normalDmg; }
        set
        {
            normalDmg = value;
            this.UI.SetDamage(DMG);
        }
    }

    public ObscuredInt DMG
    {
        get { return normalDmg + crazyModeAddDmg; }
    }

    public ObscuredInt BaseInitiative
    {
        get;
        private set;
    }

    public ObscuredInt Initiative
    {
        get { return initiative; }
        private set
        {
            initiative = value;

            this.UI.SetInitiative(initiative);
        }
    }

    public CARD_RARITY Rarity
    {
        get { return rarity; }
        private set { rarity = value; }
    }

    /// <summary>
    /// Localization key Cards/&lt;RowID&gt;_Name, for example Cards/RAT_0_Name; Description uses
    /// the same pattern with _Desc.
    /// </summary>
    public string CardName
    {
        get { return I2.Loc.ScriptLocalization.Get("Cards/" + RowID.ToString() + "_Name"); }
    }

    public ObscuredInt TokenSlots
    {
        get { return tokenSlots; }
        private set { tokenSlots = value; }
    }

    public TokenDefinition[] Tokens
    {
        get { return tokens; }
        private set { tokens = value; }
    }

    // TAUNT
    public bool InitTaunt
    {
        get;
        private set;
    }

    public bool Taunt
    {
        // Reads true if either the card's own taunt or crazy-mode taunt is set. The setter writes
        // only the own flag but displays the combined value.
        get { return taunt || crazyModeTaunt; }
        private set
        {
            taunt = value;
            this.UI.SetTaunt(taunt || crazyModeTaunt);
        }
    }

    public bool InitIgnoresTaunt
    {
        get;
        private set;
    }

    public bool IgnoresTaunt
    {
        get { return ignoresTaunt; }
        private set { ignoresTaunt = value; }
    }

    public ObscuredInt BaseAttackCount
    {
        get;
        private set;
    }

    public ObscuredInt AttackCount
    {
        get { return attackCount; }
        private set
        {
            attackCount = value;
            this.UI.SetAttackCount(attackCount);
        }
    }

    public ObscuredInt BaseArmor
    {
        get;
        private set;
    }

    /// <summary>
    /// Armor before the crazy-mode bonus. The setter displays Armor, which includes the bonus.
    /// </summary>
    ObscuredInt NormalArmor
    {
        get
        {
            return normalArmor;
        }
        set
        {
            normalArmor = value;
            this.UI.SetArmor(Armor);
        }
    }

    public ObscuredInt Armor
    {
        get { return normalArmor + crazyModeAddArmor; }
    }


    public ObscuredInt BaseShield
    {
        get;
        private set;
    }

    public ObscuredInt Shield
    {
        get { return shield; }
        private set
        {
            shield = value;
            this.UI.SetShield(shield);
        }
    }

    public ObscuredFloat BaseBreakTauntProbability
    {
        get;
        private set;
    }

    public ObscuredFloat BreakTauntProbability
    {
        get { return breakTauntProbability; }
        private set { breakTauntProbability = value; }
    }

    public ObscuredInt BaseLifeLeech
    {
        get;
        private set;
    }

    public ObscuredInt LifeLeech
    {
        get { return lifeLeech; }
        private set
        {
            lifeLeech = value;
            this.UI.SetLifeLeech(lifeLeech);
        }
    }

    public ObscuredInt BaseThorns
    {
        get;
        private set;
    }

    public ObscuredInt Thorns
    {
        get { return thorns; }
        private set
        {
            thorns = value;
            this.UI.SetThorns(thorns);
        }
    }

    bool IgnoresShield
    {
        get { return ignoresShield; }
        set { ignoresShield = value; }
    }

    public ATTACK_TYPE AttackType
    {
        get;
        private set;
    }

    public string Description
    {
        get
        {
            return I2.Loc.ScriptLocalization.Get("Cards/" + RowID.ToString() + "_Desc");
        }
    }

    public int AbilityCooldown
    {
        get
        {
            return this.DataRow._Ability_Cooldown;
        }
    }

    public bool CanShowDescription
    {
        get { return canShowDescription; }
        set { canShowDescription = value; }
    }

    /// <summary>
    /// Pushes every displayed value, then lets RecalculateTokensEffect overwrite HP, damage,
    /// initiative, armor and thorns with token-adjusted values. This also refills HP to the new
    /// MaxHP.
    /// </summary>
    private void RefreshAll()
    {
        this.UI.SetName(CardName);
        this.UI.SetHP(HP);
        this.UI.SetDamage(DMG);
        this.UI.SetInitiative(Initiative);
        this.UI.SetPortrait(this.CardConfig.portraitSprite);
        this.UI.ShowStar(Lvl);
        this.UI.SetRarity(Rarity);
        this.UI.ShowTokens(TokenSlots, Tokens);
        this.UI.SetAbilitySprite(this.AbilityConfig.abilitySprite);
        this.UI.SetAttackCount(AttackCount);
        this.UI.SetArmor(Armor);
        this.UI.SetShield(Shield);
        this.UI.SetThorns(Thorns);
        this.UI.SetLifeLeech(LifeLeech);
        this.UI.SetTaunt(Taunt);

        RecalculateTokensEffect();
    }

    public void ShowDescription()
    {
        if (CanShowDescription)
        {
            ImmortalUI.Instance.cardDescriptionScreen.Show(this);
        }
    }

    /// <summary>
    /// Each recalculation starts from the base value and applies tokens in array order.
    /// </summary>
    void RecalculateTokensEffect()
    {
        Recalculate_HP();
        Recalculate_DMG();
        Recalculate_Initiative();
        Recalculate_Armor();
        Recalculate_Thorns();
    }

    /// <summary>
    /// Each token adds, then multiplies. Base 10 with tokens (+2, x1) then (+0, x2) gives 24; in
    /// the reverse order it gives 22.
    /// </summary>
    void Recalculate_HP()
    {
        int hp = BaseHP;

        foreach (var t in Tokens)
        {
            TokensRow tr = TokenDefinition.GetTokenRow(t);

            hp += tr._HPAdd;
            hp = Mathf.RoundToInt(hp * tr._HPMult + roundEpsilon);
        }

        MaxHP = hp;
        HP = MaxHP;
    }

    /// <summary>
    /// A damage multiplier applies only when above 1 and always raises damage by at least 1. Damage
    /// 1 with x1.2 rounds to 1, so it becomes 2 instead.
    /// </summary>
    void Recalculate_DMG()
    {
        int dmg = BaseDMG;

        foreach (var t in Tokens)
        {
            TokensRow tr = TokenDefinition.GetTokenRow(t);

            dmg += tr._DmgAdd;

            if (tr._DmgMult > 1f)
            {
                int newdmg = Mathf.RoundToInt(dmg * tr._DmgMult + roundEpsilon);
                dmg = newdmg > dmg ? newdmg : dmg + 1;
            }
        }

        NormalDmg = dmg;
    }

    void Recalculate_Initiative()
    {
        int initiative = BaseInitiative;

        foreach (var t in Tokens)
        {
            TokensRow tr = TokenDefinition.GetTokenRow(t);

            initiative += tr._InitiativeAdd;
            initiative = Mathf.RoundToInt(initiative * tr._InitiativeMult + roundEpsilon);
        }

        Initiative = initiative;
    }

    /// <summary>
    /// Armor and thorns take only the additive token bonus, with no clamp.
    /// </summary>
    void Recalculate_Armor()
    {
        int armor = BaseArmor;

        foreach (var t in Tokens)
        {
            TokensRow tr = TokenDefinition.GetTokenRow(t);

            armor += tr._ArmorAdd;
        }

        NormalArmor = armor;
    }

    void Recalculate_Thorns()
    {
        int thorns = BaseThorns;

        foreach (var t in Tokens)
        {
            TokensRow tr = TokenDefinition.GetTokenRow(t);

            thorns += tr._ThornsAdd;
        }

        Thorns = thorns;
    }

    /// <summary>
    /// Picks the first target through the battle observer, respecting IgnoresTaunt. It ends at once
    /// if there is no target or AttackCount is 0. Otherwise it starts the movement with the
    /// OnHit/OnReturn callbacks and yields each frame until cardInTransition is cleared.
    /// </summary>
    public IEnumerator Attack()
    {
        BattleCard targetCard = BattleManager.Instance.battleDirector.battleObserver.GetTargetCard(this, IgnoresTaunt);
        attackLeft = AttackCount;
        if (targetCard && attackLeft > 0)
        {
            BattleManager.Instance.battleDirector.battleManipulator.AttackMoveCard(this, targetCard, OnHit, OnReturn);
            cardInTransition = true;
            while (cardInTransition)
            {
                yield return null;
            }
        }

    }

    /// <summary>
    /// Called by the manipulator when the moving card reaches its target. SINGLE hits the card
    /// reached, SPLASH hits the observer's neighbour list, and MASS hits every card the observer
    /// returns. Any other attack type leaves the list empty, so the strike deals nothing.
    /// </summary>
    private void OnHit(BattleCard targetedCard)
    {
        AudioMaster.Instance.PlayBattleHit();

        List<BattleCard> targetedCards = new List<BattleCard>();
        if (AttackType == ATTACK_TYPE.SINGLE)
        {
            targetedCards.Add(targetedCard);
        }
        else if (AttackType == ATTACK_TYPE.SPLASH)
        {
            targetedCards = BattleManager.Instance.battleDirector.battleObserver.GetTargetCards_Neighbours(this);
        }
        else if (AttackType == ATTACK_TYPE.MASS)
        {
            targetedCards = BattleManager.Instance.battleDirector.battleObserver.GetTargetCards_All(this);
        }

        foreach (BattleCard tc in targetedCards)
        {
            // Per target: armor applies and shield is skipped only if IgnoresShield. A taunt-break
            // roll and life leech follow, so a multi-target strike can heal several times.
            int appliedDmg = tc.GotHit(this, DMG, false, IgnoresShield);
            ResolveTauntBreaking(tc);
            ResolveLifeLeech(appliedDmg);
        }
    }

    /// <summary>
    /// Called after each strike's return movement. While strikes remain, a new target is chosen,
    /// since the previous one may have died. Clearing cardInTransition ends the Attack coroutine.
    /// </summary>
    private void OnReturn()
    {
        attackLeft--;
        if (attackLeft > 0)
        {
            BattleCard targetCard = BattleManager.Instance.battleDirector.battleObserver.GetTargetCard(this, IgnoresTaunt);
            if (targetCard)
            {
                BattleManager.Instance.battleDirector.battleManipulator.AttackMoveCard(this, targetCard, OnHit, OnReturn);
            }
            else
            {
                cardInTransition = false;
            }
        }
        else
        {
            cardInTransition = false;            
        }
    }

    private void ResolveTauntBreaking(BattleCard targetedCard)
    {
        // Random.value lies in [0, 1] and the roll breaks taunt when it is at or below the
        // probability. At 0.25, about one taunting target in four loses taunt; at 1, every one
        // does.
        if (BreakTauntProbability > 0f && targetedCard.Taunt)
        {
            float probability = UnityEngine.Random.value;
            if (probability <= BreakTauntProbability)
            {
                targetedCard.BreakTaunt();
            }
        }
    }

    private void ResolveLifeLeech(int appliedDmg)
    {
        if (LifeLeech > 0)
        {
            // Healing is capped by both the damage that reached HP and LifeLeech: leech 3 after 5
            // damage heals 3, after 2 damage heals 2.
            Heal(Mathf.Min(appliedDmg, LifeLeech));
        }
    }

    public void BreakTaunt()
    {
        AudioMaster.Instance.PlayBreakTaunt();
        Transform particles = FastPoolManager.GetPool(this.breakTauntParticlesCustomPoolID).FastInstantiate<Transform>();
        particles.position = this.transform.position;
        // Clears only the card's own taunt; a crazy-mode taunt stays active.
        Taunt = false;
    }

    // returns the applied dmg
    public int GotHit(BattleCard attacker, int dmg, bool ignoresArmor = false, bool ignoresShield = false, bool isThornAttack = false)
    {
        int appliedDmg = dmg;

        // Armor reduces damage but never below 1: 5 damage against 7 armor still deals 1.
        if (!ignoresArmor && Armor > 0)
        {
            appliedDmg = Math.Max(1, appliedDmg - Armor);
        }

        if (!ignoresShield && Shield > 0)
        {
            // A shield caps each hit at its value: 8 damage against shield 3 deals 3.
            appliedDmg = Mathf.Min(appliedDmg, Shield);
        }

        if (isThornAttack)
        {
            // Thorn damage cannot kill: at HP 1 it is capped to 0.
            appliedDmg = Mathf.Min(HP - 1, appliedDmg);
        }

        // The return value counts only damage absorbed by HP, so overkill is excluded: at HP 4 a
        // 10-damage hit returns 4 while HP drops to -6.
        int appliedDmgOnHp = Mathf.Min(HP, appliedDmg);

        HP = HP - appliedDmg;
        if (HP > 0)
        {            
            HitMark hitMark = FastPoolManager.GetPool(this.hitMarkCustomPoolID).FastInstantiate<HitMark>(BattleManager.Instance.UI.hitMarkParent);
            hitMark.transform.position = this.transform.position;
            // The hit mark shows appliedDmg, which is not capped at remaining HP.
            hitMark.Show(appliedDmg);
        }
        else
        {
            if (CanRebirth)
            {
                Rebirth();
            }
            else
            {
                Die();
            }
        }

        // Thorn hits skip reflection, so two thorned cards cannot bounce damage back and forth.
        if (!isThornAttack)
        {
            ResolveThornAttack(attacker, appliedDmgOnHp);
        }
        return appliedDmgOnHp;
    }

    /// <summary>
    /// Adds hero-side losses to the transporter's kill count, empties the slot and lets the factory
    /// destroy the object. Slot must be set before the card can die.
    /// </summary>
    void Die()
    {
        AudioMaster.Instance.PlayBattleDeath();

        Transform particles = FastPoolManager.GetPool(this.deadParticlesCustomPoolID).FastInstantiate<Transform>();
        particles.position = this.transform.position;
        if (this.Slot.side == PLAYER_SIDE.Hero)
        {
            BattleTransporter.Instance.PlayerCardsKilled++;
        }

        Slot.BattleCard = null;
        CardFactory.Instance.DestroyBattleCard(this.gameObject);
    }

    /// <summary>
    /// Puts a fresh card built from RebirthCardDefinition into the same slot, then destroys this
    /// one. Its stats come from that definition's row, not from this card.
    /// </summary>
    void Rebirth()
    {
        AudioMaster.Instance.PlayBattleRebirth();

        Transform particles = FastPoolManager.GetPool(this.rebirthParticlesCustomPoolID).FastInstantiate<Transform>();
        var rebirthPos = this.transform.position;
        particles.position = new Vector3(rebirthPos.x, rebirthPos.y - 2f, rebirthPos.z);

        Slot.BattleCard = CardFactory.Instance.CreateBattleCard(RebirthCardDefinition, null);
        CardFactory.Instance.DestroyBattleCard(this.gameObject);
    }

    void ResolveThornAttack(BattleCard attacker, int appliedDamage)
    {
        if (Thorns > 0)
        {
            // Reflects the smaller of the damage taken and Thorns: thorns 2 after 5 damage returns
            // 2. The reflected hit ignores armor but not shield.
            int thornDmg = Mathf.Min(appliedDamage, Thorns);
            attacker.GotHit(this, thornDmg, true, false, true);
        }
    }

    /// <summary>
    /// The ability calls below delegate to the manager created when CardDefinition was assigned, so
    /// they require that assignment first.
    /// </summary>
    public void NextTurnAbility()
    {
        this.abilityManager.NextTurn();
    }

    public void AbilityTapped()
    {
        this.abilityManager.ActivateAbility();
    }

    public bool IsAbilityApplicable()
    {
        return this.abilityManager.IsAbilityApplicable();
    }

    public void ApplyAbility()
    {
        this.abilityManager.ApplyAbility();
    }

    public void Heal(int amount)
    {
        // Capped at MaxHP. Going through the HP setter can switch crazy mode off once HP climbs
        // back over the threshold.
        this.HP = Mathf.Min(MaxHP, HP + amount);
    }

    public void AddDMG(int amount)
    {
        this.NormalDmg = NormalDmg + amount;
    }

    public void SubDMG(int amount)
    {
        // Damage subtraction floors at 1 and armor subtraction at 0; the Add methods have no cap.
        this.NormalDmg = Mathf.Max(1, NormalDmg - amount);
    }

    public void AddArmor(int amount)
    {
        this.NormalArmor = NormalArmor + amount;
    }

    public void SubArmor(int amount)
    {
        this.NormalArmor = Mathf.Max(0, NormalArmor - amount);
    }

    public void HitPerc(BattleCard attacker, float amount)
    {
        // Deals a fraction of current HP, bypassing armor and shield but still triggering the
        // victim's thorns: HP 30 with 0.5 deals 15, and HP 5 with 0.5 deals 3 after the epsilon.
        int appliedDmg = Mathf.RoundToInt(HP * amount + roundEpsilon);
        GotHit(attacker, appliedDmg, ignoresArmor: true, ignoresShield: true);
    }

    void CheckCrazyModeTriggerHP()
    {
        // _CrazyModeHP is a fraction of MaxHP: 0.3 with MaxHP 20 activates crazy mode at HP 6 or
        // less. The test also runs when setup sets HP to full.
        crazyModeByHp = HP <= DataRow._CrazyModeHP * MaxHP;

        CheckCrazyMode();
    }

    void CheckCrazyMode()
    {
        if (crazyModeByHp)
        {
            if (!isCrazyMode)
            {
                ActivateCrazyMode();
            }
        }
        else
        {
            if (isCrazyMode)
            {
                DeactivateCrazyMode();
            }
        }
    }

    void ActivateCrazyMode()
    {
        isCrazyMode = true;

        // Only positive row bonuses are applied, while deactivation resets all three
        // unconditionally and refreshes their UI.
        if (DataRow._CrazyModeAddDmg > 0)
        {
            crazyModeAddDmg = DataRow._CrazyModeAddDmg;
            this.UI.SetDamage(DMG);
        }
        if (DataRow._CrazyModeAddArmor > 0)
        {
            crazyModeAddArmor = DataRow._CrazyModeAddArmor;
            this.UI.SetArmor(Armor);
        }
        if (DataRow._CrazyModeGainsTaunt)
        {
            crazyModeTaunt = true;
            this.UI.SetTaunt(this.Taunt);
        }
    }

    void DeactivateCrazyMode()
    {
        isCrazyMode = false;

        crazyModeAddDmg = 0;
        this.UI.SetDamage(DMG);
        crazyModeAddArmor = 0;
        this.UI.SetArmor(Armor);
        crazyModeTaunt = false;
        this.UI.SetTaunt(this.Taunt);
    }

}
