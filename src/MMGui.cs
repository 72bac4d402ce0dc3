using UnityEngine;

/// <summary>
/// The main menu's screens (its children), shown once the player's state is loaded; other objects
/// reach some of them through MMManager.Instance.Gui.
/// </summary>
public class MMGui : MonoBehaviour
{
    public RateMePanel rateMePanel;
    public BazaarScreen bazaarScreen;
    public OffersManager offersManager;
    public MMOfferButton mmOfferButton;
}
