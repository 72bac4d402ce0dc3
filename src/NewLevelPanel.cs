/*
 * Announces a new player level. Show plays the level-up sound, fires the animator's Show trigger
 * and activates the panel. Tapped fires the Hide trigger and deactivates the panel.
 */
using UnityEngine;
using BrivaVia;

public class NewLevelPanel : MonoBehaviour
{
    // =======================================================================================
    // VARIABLES
    // =======================================================================================

    public GameObject panel;
    public Animator anim;

    // =======================================================================================
    // METHODS
    // =======================================================================================

    public void Show()
    {
        AudioMaster.Instance.PlayNewPlayerLevel();

        anim.SetTrigger("Show");
        panel.SetActive(true);
    }

    private void Hide()
    {
        anim.SetTrigger("Hide");
        panel.SetActive(false);
    }

    // ============================
    // CALLED FROM KEYBOARD
    // ============================
    public void Tapped()
    {
        // The only public way to close the panel; Hide stays private.
        Hide();
    }

}
