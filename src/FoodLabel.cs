/*
 * Keeps a Text component showing the food amount. While enabled, it listens for food currency
 * changes and rewrites the text; it stops listening when disabled. Registering also refreshes at
 * once, so a change made while the label was inactive appears when it is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodLabel : MonoBehaviour
{
    // =======================================================================================
    // PROPERTIES
    // =======================================================================================

    private Text label;
    /// <summary>
    /// Needs a Text on the same GameObject. The lookup is cached once it succeeds.
    /// </summary>
    private Text Label
    {
        get {
            if (label == null) {
                label = GetComponent<Text>();
            }
            return label;
        }
    }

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
        BrivaVia.Lantelin.Currency.Food.CurrencyChanged += Refresh;
        Refresh();
    }

    private void Unregister()
    {
        if (BrivaVia.Lantelin.Currency != null && BrivaVia.Lantelin.Currency.Food != null) {
            BrivaVia.Lantelin.Currency.Food.CurrencyChanged -= Refresh;
        }
    }

    private void Refresh()
    {
        // The amount is followed by a fixed "/100" suffix, e.g. 42 becomes "42/100".
        Label.text = BrivaVia.Lantelin.Currency.Food.Amount + "/100";
    }

}
