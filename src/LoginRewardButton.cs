/*
 * Drives the login reward button. It is clickable only while PlayFabMaster's LoginRewardEnabled is
 * set. Clicking it locks the button, clears the flag, adds gemsReward to the gems currency and
 * queues a gems reward on the reward panel. The state is read again on new-day and
 * login-reward-change events, and once through CallAfterEverythingIsLoaded.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class LoginRewardButton : MonoBehaviour
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================

    public Button button;
    public GameObject grabbedIcon;
    public Text gemsAmountText;
    /// <summary>
    /// The same value fills the label in Start and is the amount added in GrabReward.
    /// </summary>
    public ObscuredInt gemsReward = 10;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void Start()
    {
        // Prepending an empty string turns the reward into text, e.g. 10 becomes "10".
        gemsAmountText.text = string.Empty + gemsReward;

        PlayFabMaster.Instance.NewDayStarted += Refresh;
        PlayFabMaster.Instance.LoginRewardChanged += Refresh;
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);
    }

    void OnDestroy()
    {
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.NewDayStarted -= Refresh;
            PlayFabMaster.Instance.LoginRewardChanged -= Refresh;
        }
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================

    private void Refresh()
    {
        // The button follows the shared flag only; the grabbed icon is shown exactly when the
        // button is locked.
        if (PlayFabMaster.Instance.LoginRewardEnabled) {
            UnlockReward();
        } else {
            LockReward();
        }
    }

    private void LockReward()
    {
        button.interactable = false;
        grabbedIcon.SetActive(true);
    }

    private void UnlockReward()
    {
        button.interactable = true;
        grabbedIcon.SetActive(false);
    }

    public void GrabReward()
    {
        // Locks the button at once, instead of waiting for a LoginRewardChanged event to come back
        // through Refresh.
        LockReward();

        PlayFabMaster.Instance.UpdateData_LoginRewardEnabled(false);
        BrivaVia.Lantelin.Currency.Gems.Amount += gemsReward;
        // Queued on the reward panel, which shows it now if idle or after the rewards already
        // waiting.
        ImmortalUI.Instance.rewardPanel.ShowCurrency(BrivaVia.CurrencyManager.CURRENCY_TYPE.GEMS, gemsReward);
    }
}
