/*
 * Lights up to three star images: a lit star has a white image and black outline, and an unlit
 * star has the reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelStars : MonoBehaviour
{
    public Image starImage1;
    public Image starImage2;
    public Image starImage3;

    public Outline starOutline1;
    public Outline starOutline2;
    public Outline starOutline3;

    public void ShowStars(int starCount)
    {
        // Out-of-range counts are clamped, so 5 shows three stars and -1 shows none.
        starCount = Mathf.Clamp(starCount, 0, 3);

        // Stars fill from the first: a count of 2 lights stars 1 and 2 and leaves star 3 dark.
        ShowStar1(starCount >= 1);
        ShowStar2(starCount >= 2);
        ShowStar3(starCount >= 3);
    }

    private void ShowStar1(bool show)
    {
        starImage1.color = show ? Color.white : Color.black;
        starOutline1.effectColor = show ? Color.black : Color.white;
    }
    private void ShowStar2(bool show)
    {
        starImage2.color = show ? Color.white : Color.black;
        starOutline2.effectColor = show ? Color.black : Color.white;
    }

    private void ShowStar3(bool show)
    {
        starImage3.color = show ? Color.white : Color.black;
        starOutline3.effectColor = show ? Color.black : Color.white;
    }
}
