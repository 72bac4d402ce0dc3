using BrivaVia;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the gold and XP tribute bonuses the player has earned in the campaign.
/// </summary>
public class TributePanel : MonoBehaviour
{
    public Text goldTributeText;
    public Text xpTributeText;

    public void Refresh()
    {
        goldTributeText.text = Lantelin.Utils.GetFormatedAmount(PlayFabMaster.Instance.GoldTributeBonus);
        xpTributeText.text = Lantelin.Utils.GetFormatedAmount(PlayFabMaster.Instance.XpTributeBonus);
    }
}
