/*
 * Shows one token from a row of the Tokens table through the TokenUI on the same GameObject.
 * Assigning RowID loads the row, finds the TokenConfig for the row's type, stores the level, and
 * redraws the stars and effect icons. The localized name and description are read on demand from
 * the row id.
 */
using UnityEngine;
using I2.Loc;

public class TokenPreview : MonoBehaviour {

    TokenUI ui;
    Google2u.TokensRow dataRow;
    /// <summary>
    /// This is only a default value. Nothing is drawn until RowID is assigned, because Refresh runs
    /// only from that setter.
    /// </summary>
    Google2u.Tokens.rowIds rowID = Google2u.Tokens.rowIds.DEXTERITY_0;
    
    public Google2u.Tokens.rowIds RowID {
        get {
            return rowID;
        }    
        set {   
            rowID = value;
            DataRow = Google2u.Tokens.Instance.GetRow(rowID);
            TokenCfg = TokenFactory.Instance.GetTokenConfigByType(DataRow._Type);

            TokenLvl = DataRow._Lvl;

            Refresh();
        }
    }

    private Google2u.TokensRow DataRow {
        get {
            return dataRow;
        }    
        set {   
            dataRow = value;
        }
    }
    
    public TokenConfig TokenCfg { get; private set; }

    public string TokenName { 
        get {            
            return ScriptLocalization.Get("Tokens/"+RowID.ToString()+"_Name");    
        }            
    }

    public int TokenLvl { get; private set; }

    public string TokenEffectDescription { 
        get {
            return ScriptLocalization.Get("Tokens/"+RowID.ToString()+"_Desc");    
        }            
    }    
    
	TokenUI UI {
		get {
            if(ui == null) {
                ui = GetComponent < TokenUI >();
            }
            return ui;
        }
	}

    /// <summary>
    /// Hides every icon first and then turns on each one the config asks for, so icons from a
    /// previous token do not stay visible.
    /// </summary>
    private void Refresh() {
        UI.ShowStar(TokenLvl);             
        UI.HideallIcons();
        UI.swordIcon.SetActive(TokenCfg.showSwordIcon);
        UI.doubleSwordIcon.SetActive(TokenCfg.showDoubleSwordIcon);
        UI.heartIcon.SetActive(TokenCfg.showHeartIcon);
        UI.doubleHeartIcon.SetActive(TokenCfg.showDoubleHeartIcon);
        UI.flagIcon.SetActive(TokenCfg.showFlagIcon);
        UI.doubleFlagIcon.SetActive(TokenCfg.showDoubleFlagIcon);
        UI.armorIcon.SetActive(TokenCfg.showArmorIcon);
        UI.thornsIcon.SetActive(TokenCfg.showThornsIcon);        
    }
    
    bool canShowDescription = true;
    public bool CanShowDescription {
        get {
            return canShowDescription;
        }    
        set {   
            canShowDescription = value;            
            // Also enables or disables the token's button. TokenSlot sets this to false for tokens
            // placed on a card.
            UI.button.enabled = canShowDescription;
        }
    }

    public void ShowDescription() {
        if(CanShowDescription) {
            ImmortalUI.Instance.tokenDescriptionScreen.Show(this);
        }
    }
}
