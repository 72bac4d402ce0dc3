/*
 * Offers a choice between a normal reward and a doubled one, showing each amount of gold, gems,
 * dust and XP both as given and times two. It grants nothing itself: the caller's callback
 * receives false for the normal choice and true for the doubled one, after the panel is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardDobler : MonoBehaviour
{
    public GameObject panel;

    public Text normal_goldAmount;
    public Text normal_gemsAmount;
    public Text normal_dustAmount;
    public Text normal_xpAmount;

    public Text double_goldAmount;
    public Text double_gemsAmount;
    public Text double_dustAmount;
    public Text double_xpAmount;

    /// <summary>
    /// Kept from the latest Show call; tapping when no callback was set only hides the panel.
    /// </summary>
    System.Action<bool> OnRewardAction;

    public void Show(int goldAmount, int gemsAmount, int dustAmount, int xpAmount, System.Action<bool> onRewardAction)
    {
        OnRewardAction = onRewardAction;

        normal_goldAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(goldAmount);
        normal_gemsAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(gemsAmount);
        normal_dustAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(dustAmount);
        normal_xpAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(xpAmount);

        // Doubled values are only displayed here; granting them is left to the callback.
        double_goldAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(goldAmount*2);
        double_gemsAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(gemsAmount*2);
        double_dustAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(dustAmount*2);
        double_xpAmount.text = BrivaVia.Lantelin.Utils.GetFormatedAmount(xpAmount*2);

        panel.SetActive(true);
    }

    void Hide()
    {
        panel.SetActive(false);
    }

    public void NormalTapped()
    {
        Hide();

        if (OnRewardAction != null)
        {
            OnRewardAction(false);
        }
    }

    public void DoubleTapped()
    {
        Hide();

        if (OnRewardAction != null)
        {
            OnRewardAction(true);
        }
    }
}
