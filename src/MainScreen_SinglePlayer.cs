/*
 * Applies the background and refreshes the tribute panel before making the single player panel
 * visible.
 */
using UnityEngine;

public class MainScreen_SinglePlayer : MonoBehaviour
{
    public GameObject panel;
    public BackgroundChanger backgroundChanger;
    public TributePanel tributePanel;

    public void Show()
    {
        backgroundChanger.Apply();
        tributePanel.Refresh();
        panel.SetActive(true);
    }

    public void Hide()
    {
        panel.SetActive(false);
    }
}
