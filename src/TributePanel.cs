using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tribute bonuses the campaign's levels have raised (gold and XP).
/// </summary>
public class TributePanel : MonoBehaviour
{
    public Text goldBonusText;
    public Text xpBonusText;

    public void Refresh()
    {
        goldBonusText.text = "+" + PlayFabMaster.Instance.GoldTributeBonus;
        xpBonusText.text = "+" + PlayFabMaster.Instance.XpTributeBonus;
    }
}
