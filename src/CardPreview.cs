/*
 * Builds the on-screen preview of one card from a spreadsheet data row and keeps the CardUI on the
 * same GameObject in step with its stats. Assigning RowID is the entry point. It loads the row and
 * the card and ability configs, fills each base stat and its current copy, clears the tokens, and
 * then pushes every value to the UI through RefreshAll. Each current stat that has a UI call
 * redraws itself when assigned, so the UI follows any later change. Assigning Tokens recomputes
 * HP, damage, initiative, armor and thorns from the base values, so token effects do not stack
 * across repeated assignments.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using I2.Loc;
using System;

public class CardPreview : MonoBehaviour {

    CardUI ui;
    /// <summary>
    /// Set only through RowID; every stat below comes from the row it selects.
    /// </summary>
    Google2u.Cards.rowIds rowID;
    public Google2u.Cards.rowIds RowID {
        get {
            return rowID;
        }    
        set {   
            rowID = value;
            // The row must be fetched first, because CardConfig, AbilityConfig and all the stats
            // below read from it.
            DataRow = Google2u.Cards.Instance.GetRow(rowID);
            CardConfig = CardFactory.Instance.GetCardConfigByType(DataRow._Type);

            // Each stat is kept twice: a Base value taken straight from the row, and a current
            // value that token recalculation rebuilds from the Base value each time. Assigning the
            // current values already redraws the UI through their setters.
            Lvl = DataRow._Lvl;
            BaseHP = DataRow._HP;
            HP = BaseHP;
            BaseDMG = DataRow._Damage;
            DMG = BaseDMG;
            BaseInitiative = DataRow._Initiative;
            Initiative = BaseInitiative;
            BaseAttackCount = DataRow._AttackCount;
            AttackCount = BaseAttackCount;
            // Armor and thorns from the row are clamped to at least zero, so a row armor of -2
            // becomes 0. The other stats are taken as they are.
            BaseArmor = Mathf.Max(0, DataRow._Armor);
            Armor = BaseArmor;
            BaseShield = DataRow._Shield;
            Shield = BaseShield;
            Taunt = DataRow._Taunt;
            InitIgnoresTaunt = DataRow._IgnoresTaunt;
            IgnoresTaunt = InitIgnoresTaunt;
            BaseBreakTauntProbability = DataRow._BreakTauntProbability;
            BreakTauntProbability = BaseBreakTauntProbability;
            // Enum.Parse throws ArgumentException when the row text names no ATTACK_TYPE member,
            // which stops the rest of this setter. The rarity parse below behaves the same way.
            AttackType = (ATTACK_TYPE)Enum.Parse(typeof(ATTACK_TYPE), DataRow._AttackType);
            BaseLifeLeech = DataRow._LifeLeech;
            LifeLeech = BaseLifeLeech;
            BaseThorns = Mathf.Max(0, DataRow._Thorns);
            Thorns = BaseThorns;
            TokenSlots = DataRow._TokenSlots;
            Rarity = (CARD_RARITY)Enum.Parse(typeof(CARD_RARITY), DataRow._Rarity);            
            // Starts with no tokens. The Tokens setter runs ShowTokens and the token
            // recalculation, and with an empty array these leave HP, damage, initiative, armor and
            // thorns at their base values.
            Tokens = new TokenDefinition[0];
            AbilityConfig = CardFactory.Instance.GetAbilityConfigByType(DataRow._Ability_Sprite);

            // Redraws everything, including values whose setters never touch the UI, such as name,
            // portrait, rarity, level stars and the ability widget.
            RefreshAll();
        }
    }

    Google2u.CardsRow dataRow;
    Google2u.CardsRow DataRow {
        get {
            return dataRow;
        }    
        set {   
            dataRow = value;
        }
    }
       
    CardConfig cardConfig;
    CardConfig CardConfig {
        get {
            return cardConfig;
        }    
        set {   
            cardConfig = value;
        }
    }

    AbilityConfig abilityConfig;
    public AbilityConfig AbilityConfig {
        get {
            return abilityConfig;
        }    
        private set {   
            abilityConfig = value;
        }
    }

    ObscuredInt lvl = 0;
    public ObscuredInt Lvl {
        get {
            return lvl;
        }    
        private set {   
            lvl = value;
        }
    }

    public ObscuredInt BaseHP { get; private set; }

    ObscuredInt hp;
    public ObscuredInt HP {
        get {
            return hp;
        }    
        private set {  
            hp = value; 
            // Every stat setter with a UI call needs a CardUI on this GameObject; UI fetches it on
            // first use.
            UI.SetHP(hp);
        }
    }

    public ObscuredInt BaseDMG { get; private set; }

    ObscuredInt dmg;
    public ObscuredInt DMG {
        get {
            return dmg;
        }    
        private set {   
            dmg = value;
            UI.SetDamage(dmg);
        }
    }

    public ObscuredInt BaseInitiative { get; private set; }

    ObscuredInt initiative;
    public ObscuredInt Initiative {
        get {
            return initiative;
        }    
        private set {   
            initiative = value;
            UI.SetInitiative(initiative);
        }
    }

    public ObscuredInt BaseAttackCount { get; private set; }

    ObscuredInt attackCount;
    public ObscuredInt AttackCount {
        get {
            return attackCount;
        }    
        private set {   
            attackCount = value; 
            UI.SetAttackCount(attackCount);         
        }
    }

    public ObscuredInt BaseArmor { get; private set; }

    ObscuredInt armor;
    public ObscuredInt Armor {
        get {
            return armor;
        }    
        private set {   
            armor = value;  
            UI.SetArmor(armor);
        }
    }

    public ObscuredInt BaseShield { get; private set; }

    ObscuredInt shield;
    public ObscuredInt Shield {
        get {
            return shield;
        }    
        private set {   
            shield = value;
            UI.SetShield(shield);
        }
    }

    bool taunt;
    public bool Taunt {
        get {
            return taunt;
        }    
        private set {   
            taunt = value; 
            UI.SetTaunt(taunt);           
        }
    }
    
    /// <summary>
    /// IgnoresTaunt and BreakTauntProbability have no UI and are not changed by tokens; only the
    /// RowID setter assigns them.
    /// </summary>
    public bool InitIgnoresTaunt { get; private set; }

    bool ignoresTaunt;
    public bool IgnoresTaunt {
        get {
            return ignoresTaunt;
        }    
        private set {   
            ignoresTaunt = value;            
        }
    }

    public ObscuredFloat BaseBreakTauntProbability { get; private set; }

    ObscuredFloat breakTauntProbability;
    public ObscuredFloat BreakTauntProbability {
        get {
            return breakTauntProbability;
        }    
        private set {   
            breakTauntProbability = value;
        }
    }

    public ObscuredInt BaseLifeLeech { get; private set; }

    ObscuredInt lifeLeech;
    public ObscuredInt LifeLeech {
        get {
            return lifeLeech;
        }    
        private set {   
            lifeLeech = value;
            UI.SetLifeLeech((int)lifeLeech);
        }
    }

    public ObscuredInt BaseThorns { get; private set; }

    ObscuredInt thorns;
    public ObscuredInt Thorns {
        get {
            return thorns;
        }    
        private set {   
            thorns = value;
            UI.SetThorns((int)thorns);
        }
    }

    public ATTACK_TYPE AttackType { get; private set; }

    CARD_RARITY rarity;
    public CARD_RARITY Rarity {
        get {
            return rarity;
        }    
        private set {   
            rarity = value;
        }
    }

    /// <summary>
    /// Localized through the key Cards/&lt;row id&gt;_Name, built from the enum name of RowID.
    /// </summary>
    public string CardName {
        get {
            return ScriptLocalization.Get("Cards/" + RowID.ToString() + "_Name");                        
        }
    }

    ObscuredInt tokenSlots;
    public ObscuredInt TokenSlots {
        get {
            return tokenSlots;
        }    
        private set {   
            tokenSlots = value;
        }
    }

    TokenDefinition[] tokens;
    public TokenDefinition[] Tokens {
        get {
            return tokens;
        }    
        // ShowTokens draws the slots before the stats are recomputed. The recalculation then
        // assigns HP, DMG, Initiative, Armor and Thorns, whose setters redraw those numbers. The
        // recalculation iterates the array, so it must not be null.
        set {   
            tokens = value;
            UI.ShowTokens(TokenSlots, tokens);
            RecalculateTokensEffect();
        }
    }

    public string Description {
        get {
            return ScriptLocalization.Get("Cards/" + RowID.ToString() + "_Desc");                        
        }
    }

    /// <summary>
    /// Read straight from the row. RefreshAll treats a negative value as meaning the card has no
    /// ability.
    /// </summary>
    public int AbilityCooldown {
        get {
            return DataRow._Ability_Cooldown;
        }
    }

    bool canShowDescription = true;
    public bool CanShowDescription {
        get {
            return canShowDescription;
        }    
        set {   
            canShowDescription = value;
            // Also enables or disables the portrait button, so a preview with this flag off
            // ignores portrait clicks as well.
            UI.portraitButton.enabled = canShowDescription;
        }
    }
    
    /// <summary>
    /// Caches the CardUI found on the same GameObject and looks it up again whenever the cached
    /// reference compares equal to null.
    /// </summary>
    CardUI UI {
		get {
            if(ui == null) {
                ui = GetComponent < CardUI >();
            }
            return ui;
        }
	}

    void RefreshAll() {
        UI.SetName(CardName);
        UI.SetHP(HP);
        UI.SetDamage(DMG);
        UI.SetInitiative(Initiative);
        UI.SetPortrait(CardConfig.portraitSprite);
        UI.ShowStar(Lvl);
        UI.SetRarity(Rarity);
        UI.ShowTokens(TokenSlots, Tokens);
        UI.SetAttackCount(AttackCount);
        UI.SetArmor(Armor);
        UI.SetShield(Shield);
        UI.SetThorns(Thorns);
        UI.SetLifeLeech(LifeLeech);
        UI.SetTaunt(Taunt);
        // A cooldown of zero or more shows the ability in a resting state. Its sprite is set, the
        // button cannot be clicked, it is not marked activated, and the cooldown label stays
        // hidden because SetAbilityCooldown hides it for 0.
        if(DataRow._Ability_Cooldown >= 0) {
            UI.ShowAbility(true);            
            UI.SetAbilitySprite(AbilityConfig.abilitySprite);      
            UI.SetAbilityInteractable(false);  
            UI.SetAbilityActivated(false);       
            UI.SetAbilityCooldown(0);                                                               
        }
        else {
            UI.ShowAbility(false);
        }
    }

    public void ShowDescription() {
        if(CanShowDescription) {
            ImmortalUI.Instance.cardDescriptionScreen.Show(this);
        }
    }

    /// <summary>
    /// Only these five stats receive token effects. Shield, attack count, life leech and the taunt
    /// values keep what RowID set.
    /// </summary>
    private void RecalculateTokensEffect() {
        Recalculate_HP();
        Recalculate_DMG();
        Recalculate_Initiative();
        Recalculate_Armor();     
        Recalculate_Thorns();                                      
    }    

    /// <summary>
    /// Added before rounding so that a product ending in exactly .5 rounds up. Mathf.RoundToInt
    /// rounds halves to the even number, so 4.5 would give 4, while 4.501 gives 5.
    /// </summary>
    float roundEpsilon = 0.001f;
    /// <summary>
    /// Applies the tokens in array order, each one adding its flat bonus and then multiplying and
    /// rounding. Example: base 10 with a token of +2 and x1.5 gives (10+2)*1.5 = 18.
    /// </summary>
    private void Recalculate_HP() {      
        int result = BaseHP;
        foreach(TokenDefinition td in Tokens) {
            Google2u.TokensRow tr = TokenDefinition.GetTokenRow(td);
            result += tr._HPAdd;
            result = Mathf.RoundToInt(result * tr._HPMult + roundEpsilon);
        }
        HP = result;
    }

    /// <summary>
    /// Works like HP, except that a multiplier is applied only when it is above 1, and then it
    /// always raises damage by at least 1. Example: 3*1.2 = 3.6 rounds to 4, but 1*1.2 = 1.2 rounds
    /// back to 1, so the result is forced to 2. Multipliers of 1 or less are ignored.
    /// </summary>
    private void Recalculate_DMG() {      
        int result = BaseDMG;
        foreach(TokenDefinition td in Tokens) {
            Google2u.TokensRow tr = TokenDefinition.GetTokenRow(td);
            result += tr._DmgAdd;
            if(tr._DmgMult > 1) { 
                int tempResult = Mathf.RoundToInt(result * tr._DmgMult + roundEpsilon);
                result = tempResult > result ? tempResult : result + 1;        
            }
        }
        DMG = result;
    }

    /// <summary>
    /// Uses the same add-then-multiply scheme as HP, so a multiplier below 1 can lower initiative.
    /// </summary>
    private void Recalculate_Initiative() {      
        int result = BaseInitiative;
        foreach(TokenDefinition td in Tokens) {
            Google2u.TokensRow tr = TokenDefinition.GetTokenRow(td);
            result += tr._InitiativeAdd;
            result = Mathf.RoundToInt(result * tr._InitiativeMult + roundEpsilon);
        }
        Initiative = result;
    }

    /// <summary>
    /// Armor and thorns take only flat additions from each token; no multiplier is applied.
    /// </summary>
    private void Recalculate_Armor() {      
        int result = BaseArmor;
        foreach(TokenDefinition td in Tokens) {
            Google2u.TokensRow tr = TokenDefinition.GetTokenRow(td);
            result += tr._ArmorAdd;            
        }
        Armor = result;
    }

    void Recalculate_Thorns() {
        int result = BaseThorns;
        foreach(TokenDefinition td in Tokens) {
            Google2u.TokensRow tr = TokenDefinition.GetTokenRow(td);
            result += tr._ThornsAdd;            
        }
        Thorns = result;
    }
}
