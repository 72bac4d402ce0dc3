/*
 * Star chest with fourteen reward tiers, claimed strictly in order. Each tier has a star threshold
 * and an opened flag saved in PlayFabMaster, and only the first tier whose flag is still false
 * counts. Refresh shows the stars against that tier's threshold and enables the button once it is
 * reached. Tapped claims that tier, saves its flag and grants its reward. Stars is set from
 * outside; MapScreen sets it to the overall campaign total.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StarChest : MonoBehaviour
{
    [Header("UI")]
    public Button button;
    public Text starText;

    [Header("Rewards")]
    public AbstractStarChestReward reward_1;
    public AbstractStarChestReward reward_2;
    public AbstractStarChestReward reward_3;
    public AbstractStarChestReward reward_4;
    public AbstractStarChestReward reward_5;
    public AbstractStarChestReward reward_6;
    public AbstractStarChestReward reward_7;
    public AbstractStarChestReward reward_8;
    public AbstractStarChestReward reward_9;
    public AbstractStarChestReward reward_10;
    public AbstractStarChestReward reward_11;
    public AbstractStarChestReward reward_12;
    public AbstractStarChestReward reward_13;
    public AbstractStarChestReward reward_14;

    [Header("Star levels")]
    public ObscuredInt starLevel_1 = 30;
    public ObscuredInt starLevel_2 = 60;
    public ObscuredInt starLevel_3 = 90;
    public ObscuredInt starLevel_4 = 120;
    public ObscuredInt starLevel_5 = 150;
    public ObscuredInt starLevel_6 = 180;
    public ObscuredInt starLevel_7 = 210;
    public ObscuredInt starLevel_8 = 240;
    public ObscuredInt starLevel_9 = 270;
    public ObscuredInt starLevel_10 = 300;
    public ObscuredInt starLevel_11 = 330;
    public ObscuredInt starLevel_12 = 360;
    public ObscuredInt starLevel_13 = 390;
    public ObscuredInt starLevel_14 = 420;

    //private
    private ObscuredInt stars;
    
    /// <summary>
    /// Backed by an ObscuredInt; the property reads and writes it as a plain int.
    /// </summary>
    public int Stars
    {
        get { return stars; }
        set { stars = value; }
    }

    public void Refresh()
    {
        // -1 means all fourteen tiers are opened.
        int nextLevel = GetNextStarLevel();

        if (nextLevel >= 0)
        {
            // For example, 95 stars with the first two tiers opened gives "95/90" and an enabled
            // button.
            starText.text = Stars + "/" + nextLevel;
            // The button only enables; Tapped still checks the threshold itself.
            button.interactable = Stars >= nextLevel;
        }
        else
        {
            // After the last tier the text reads Max and the button stays off.
            starText.text = "Max";
            button.interactable = false;
        }
    }

    private int GetNextStarLevel()
    {
        // Walks the flags in tier order and returns the threshold of the first tier not yet
        // opened. Each flag pairs with the threshold in the same place in the chain, so flag _10
        // goes with starLevel_1 and flag _140 with starLevel_14.
        if (!PlayFabMaster.Instance.StarChestOpened_10)
        {
            return starLevel_1;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_20)
        {
            return starLevel_2;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_30)
        {
            return starLevel_3;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_40)
        {
            return starLevel_4;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_50)
        {
            return starLevel_5;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_60)
        {
            return starLevel_6;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_70)
        {
            return starLevel_7;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_80)
        {
            return starLevel_8;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_90)
        {
            return starLevel_9;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_100)
        {
            return starLevel_10;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_110)
        {
            return starLevel_11;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_120)
        {
            return starLevel_12;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_130)
        {
            return starLevel_13;
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_140)
        {
            return starLevel_14;
        }
        else
            return -1;
    }

    public void Tapped()
    {
        // Mirrors GetNextStarLevel: only the first unopened tier is checked, and a tap below its
        // threshold does nothing, so later tiers can't be claimed early even with enough stars.
        if (!PlayFabMaster.Instance.StarChestOpened_10)
        {
            if (Stars >= starLevel_1)
            {
                // The flag is saved before the reward is applied, and Refresh then moves the
                // display to the next tier.
                PlayFabMaster.Instance.UpdateStarChestOpened_10(true);
                reward_1.ApplyReward();
                // One tap claims one tier: with 130 stars and nothing opened, the first tap claims
                // tier 1 and Refresh shows "130/60" with the button still enabled.
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_20)
        {
            if (Stars >= starLevel_2)
            {
                // Each later tier repeats the tier 1 steps with its own flag, threshold and
                // reward.
                PlayFabMaster.Instance.UpdateStarChestOpened_20(true);
                reward_2.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_30)
        {
            if (Stars >= starLevel_3)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_30(true);
                reward_3.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_40)
        {
            if (Stars >= starLevel_4)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_40(true);
                reward_4.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_50)
        {
            if (Stars >= starLevel_5)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_50(true);
                reward_5.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_60)
        {
            if (Stars >= starLevel_6)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_60(true);
                reward_6.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_70)
        {
            if (Stars >= starLevel_7)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_70(true);
                reward_7.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_80)
        {
            if (Stars >= starLevel_8)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_80(true);
                reward_8.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_90)
        {
            // Tier 9 is reachable only after flags _10 through _80 are all set.
            if (Stars >= starLevel_9)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_90(true);
                reward_9.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_100)
        {
            if (Stars >= starLevel_10)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_100(true);
                reward_10.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_110)
        {
            if (Stars >= starLevel_11)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_110(true);
                reward_11.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_120)
        {
            if (Stars >= starLevel_12)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_120(true);
                reward_12.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_130)
        {
            if (Stars >= starLevel_13)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_130(true);
                reward_13.ApplyReward();
                Refresh();
            }
        }
        else if (!PlayFabMaster.Instance.StarChestOpened_140)
        {
            // Last tier; once its flag is set no branch matches and a tap does nothing.
            if (Stars >= starLevel_14)
            {
                PlayFabMaster.Instance.UpdateStarChestOpened_140(true);
                reward_14.ApplyReward();
                // This Refresh finds no unopened tier and shows Max.
                Refresh();
            }
        }
    }
}
