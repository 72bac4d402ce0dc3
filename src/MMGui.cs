using UnityEngine;

/// <summary>
/// The main menu's screens (its children), shown once the player's state is loaded; other objects
/// reach some of them through MMManager.Instance.Gui. The menu buttons of the features the title
/// can switch off are closed by MMManager.
/// </summary>
public class MMGui : MonoBehaviour
{
    public CardBuildScreen cardBuildScreen;
    public RateMePanel rateMePanel;
    public BazaarScreen bazaarScreen;
    public OffersManager offersManager;
    public MMOfferButton mmOfferButton;
    public MenuButton casinoMenu;
    public MenuButton bazaarMenu;
    public MenuButton backpackMenu;
    public MenuButton achievementsMenu;
    public MenuButton arenaMenu;
    public MenuButton raidsMenu;
}
