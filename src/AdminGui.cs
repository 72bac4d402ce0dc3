using UnityEngine;

/// <summary>
/// The admin scene's screens that other objects reach through AdminManager.Instance.Gui.
/// </summary>
public class AdminGui : MonoBehaviour
{
    public MainScreen_Admin mainScreen;
    public AdminPlayerView adminPlayerView;
}
