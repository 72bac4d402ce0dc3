using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A screen's background: Apply puts its sprite on the scene's background image.
/// </summary>
public class BackgroundChanger : MonoBehaviour
{
    public Image background;
    public Sprite sprite;

    public void Apply()
    {
        background.sprite = sprite;
    }
}
