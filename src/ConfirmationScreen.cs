using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks the player to confirm: Yes runs the first action, No the second (if any); either closes it.
/// </summary>
public class ConfirmationScreen : MonoBehaviour
{
    public GameObject panel;
    public Text questionText;

    private Action onYes;
    private Action onNo;

    public void Show(string question, Action onYes, Action onNo = null)
    {
        this.onYes = onYes;
        this.onNo = onNo;
        questionText.text = question;
        panel.SetActive(true);
    }

    public void Yes()
    {
        Close(onYes);
    }

    public void No()
    {
        Close(onNo);
    }

    private void Close(Action action)
    {
        panel.SetActive(false);
        onYes = null;
        onNo = null;
        if (action != null)
        {
            action();
        }
    }
}
