/*
 * Chest tied to one quest that can be tapped only while opened and not yet claimed. A tap records
 * the claim with PlayFabMaster, grants the reward and switches to the claimed look.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class QuestChest : MonoBehaviour
{
    public AbstractStarChestReward reward;

    public Button chestButton;
    public GameObject openedGO;
    public GameObject claimedGO;

    public bool Opened { get; set; }
    public bool Claimed { get; set; }

    public int QuestNumber { get; set; }

    public void Refresh()
    {
        chestButton.interactable = Opened && !Claimed;
        openedGO.SetActive(Opened && !Claimed);
        claimedGO.SetActive(Claimed);
    }

    public void Tapped()
    {
        if (Opened && !Claimed)
        {
            PlayFabMaster.Instance.UpdateQuestChestClaimed(QuestNumber, true);

            reward.ApplyReward();
            Claimed = true;
            Refresh();
        }
    }
}
