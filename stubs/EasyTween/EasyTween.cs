// Stand-in for EasyTween: OpenCloseObjectAnimation flips the object between its open and closed state
// at once (no animation is played).
using UnityEngine;

public class EasyTween : MonoBehaviour
{
    private bool open;

    public void OpenCloseObjectAnimation()
    {
        open = !open;
    }
}
