/*
 * Fills in a token's name, its level as text, and a localized effect label followed by its effect
 * description, then shows the panel; Hide only switches the panel off.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The name, level and effect of a token.
/// </summary>
public class TokenDescriptionScreen : MonoBehaviour
{
    public GameObject panel;
    public Text nameText;
    public Text lvlText;
    public Text effectText;

    public void Show(TokenPreview token)
    {
        nameText.text = token.TokenName;
        lvlText.text = "" + token.TokenLvl;
        effectText.text = ScriptLocalization.ImmortalUI_TokenDescription.Effect + " " + token.TokenEffectDescription;
        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }
}
