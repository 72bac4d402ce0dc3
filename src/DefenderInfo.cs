using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The raided warlord's card: name, rubies, shield, the cards of the build, what a won or lost
/// attack takes, and the price of the next search.
/// </summary>
public class DefenderInfo : MonoBehaviour
{
    public Text nameText;
    public Text rubiesText;
    public Text winRubiesText;
    public Text loseRubiesText;
    public Text findPriceText;
    public GameObject shieldGO;
    public PlayerViewCardSlot[] slots;

    public void Clear()
    {
        nameText.text = string.Empty;
        rubiesText.text = string.Empty;
        winRubiesText.text = string.Empty;
        loseRubiesText.text = string.Empty;
        shieldGO.SetActive(false);
        foreach (PlayerViewCardSlot slot in slots)
        {
            slot.Clear();
        }
    }

    /// <summary>
    /// While a warlord is searched for: nothing known yet but the search price.
    /// </summary>
    public void RefreshBlank(int findPrice)
    {
        Clear();
        nameText.text = "?";
        findPriceText.text = "" + findPrice;
    }

    public void Refresh(string warlordName, int totalRubies, string cardBuild, bool hasShield, int findPrice)
    {
        Clear();
        nameText.text = warlordName;
        rubiesText.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(totalRubies);
        winRubiesText.text = "" + RaidingWorldScreen.GetRubiesWin(hasShield, totalRubies);
        loseRubiesText.text = "" + RaidingWorldScreen.GetRubiesLose(hasShield, totalRubies);
        shieldGO.SetActive(hasShield);
        findPriceText.text = "" + findPrice;

        var cards = CardSerializer.DeserializeCards(cardBuild);
        for (int i = 0; i < Mathf.Min(cards.Count, slots.Length); i++)
        {
            slots[i].SetCard(cards[i]);
        }
    }
}
