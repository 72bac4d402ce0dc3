using UnityEngine;

/// <summary>
/// The main menu's screens that other objects reach through MMManager.Instance.Gui.
/// </summary>
public class MMGui : MonoBehaviour
{
}
