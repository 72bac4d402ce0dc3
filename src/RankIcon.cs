/*
 * Shows only the rank icon whose index equals VIPManager.Instance.VIPLevel, and refreshes on each
 * VIP currency change while enabled. A level outside the array's range leaves every icon hidden.
 */
using UnityEngine;

public class RankIcon : MonoBehaviour
{
    public GameObject[] rankIcons;

    // =======================================================================================
    // COMPONENT METHODS
    // =======================================================================================

    void OnEnable()
    {
        Register();
    }
    void OnDisable()
    {
        Unregister();
    }

    // =======================================================================================
    // METHODS
    // =======================================================================================

    private void Register()
    {   
        BrivaVia.Lantelin.Currency.VIP.CurrencyChanged += Refresh;
        Refresh();
    }

    private void Unregister()
    {
        // Each link is checked so that disabling does not depend on the currency objects still
        // existing.
        if (BrivaVia.Lantelin.Currency != null && BrivaVia.Lantelin.Currency.VIP != null) {
            BrivaVia.Lantelin.Currency.VIP.CurrencyChanged -= Refresh;
        }
    }

    private void Refresh()
    {
        for (int i = 0; i < rankIcons.Length; i++) 
        {
            // The index is the level: with three icons and VIPLevel 1, only rankIcons[1] is
            // active.
            this.rankIcons[i].SetActive(VIPManager.Instance.VIPLevel == i);
        }
    }
}
