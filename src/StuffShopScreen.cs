using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells the player they lack what an action costs and where to get more.
/// </summary>
public class StuffShopScreen : MonoBehaviour
{
    public GameObject panel;
    public Text titleText;
    public Text descriptionText;

    public void Show()
    {
        titleText.text = ScriptLocalization.ImmortalUI_StuffShop.Title;
        descriptionText.text = ScriptLocalization.ImmortalUI_StuffShop.Desc;
        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }
}
