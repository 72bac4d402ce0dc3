/*
 * Holds the references a token preview draws into: its button, one object per effect icon and one
 * per star level. Its helpers hide all icons and light a single star.
 */
using UnityEngine;
using UnityEngine.UI;

public class TokenUI : MonoBehaviour {

    public Button button;
    public GameObject swordIcon;
    public GameObject doubleSwordIcon;
    public GameObject heartIcon;
    public GameObject doubleHeartIcon;
    public GameObject flagIcon;
    public GameObject doubleFlagIcon;
    public GameObject armorIcon;
    public GameObject thornsIcon;
    public GameObject[] stars;

    public void HideallIcons() {
        swordIcon.SetActive(false);
        doubleSwordIcon.SetActive(false);
        heartIcon.SetActive(false);
        doubleHeartIcon.SetActive(false);
        flagIcon.SetActive(false);
        doubleFlagIcon.SetActive(false);
        armorIcon.SetActive(false);
        thornsIcon.SetActive(false);
    }

    /// <summary>
    /// Activates only stars[starLevel-1]; level 0, or a level out of range, hides all stars.
    /// </summary>
    public void ShowStar(int starLevel) {
        for(int i=0;i<stars.Length;i++) {
            stars[i].SetActive(i==starLevel-1);
        }
    }
}
