/*
 * Lists each distinct passing token once with its count and numbers the entries so Pick can
 * address them. The choice goes to a one-shot callback that Hide discards. The previews and the
 * listed order are rebuilt on each Show and destroyed in Clear.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lets the player pick one of the bag's tokens that the option lets through: each kind once,
/// as a token face with its count. Pick(index) chooses the index-th listed token.
/// </summary>
public class TokenSelectionScreen : MonoBehaviour
{
    public GameObject panel;
    public Text titleText;
    public Transform tokenHolder;
    public GameObject noTokensText;

    private List<TokenDefinition> listed = new List<TokenDefinition>();
    private List<TokenPreview> previews = new List<TokenPreview>();
    private Action<TokenDefinition> onSelected;

    public void Show(TokenSelectionOption option, Action<TokenDefinition> onSelected)
    {
        // Clearing first destroys the previews and list left from an earlier Show.
        Clear();
        this.onSelected = onSelected;
        titleText.text = ScriptLocalization.ImmortalUI_TokenSelection.Title;

        Dictionary<TokenDefinition, int> counts = new Dictionary<TokenDefinition, int>();
        foreach (TokenDefinition td in PlayerTokens.Instance.TokensInBag)
        {
            if (!option.TokenPass(td))
            {
                continue;
            }
            // Definitions the dictionary judges equal as keys add to one count, and listed keeps
            // first-seen order: a bag of A, B, A is listed as A then B, labelled "0: A x2" and "1:
            // B x1".
            if (counts.ContainsKey(td))
            {
                counts[td]++;
            }
            else
            {
                counts.Add(td, 1);
                listed.Add(td);
            }
        }

        for (int i = 0; i < listed.Count; i++)
        {
            TokenPreview preview = TokenFactory.Instance.CreateToken(listed[i], tokenHolder);
            preview.CanShowDescription = false;
            Text label = new GameObject("Label").AddComponent<Text>();
            label.transform.SetParent(preview.transform, false);
            label.text = i + ": " + preview.TokenName + " x" + counts[listed[i]];
            previews.Add(preview);
        }

        noTokensText.SetActive(listed.Count == 0);
        panel.SetActive(true);
    }

    public void Pick(int index)
    {
        // An out-of-range index calls nothing and leaves the screen open.
        if (index < 0 || index >= listed.Count)
        {
            return;
        }
        TokenDefinition td = listed[index];
        // The callback is copied first because Hide sets onSelected to null before it would be
        // called.
        Action<TokenDefinition> selected = onSelected;
        Hide();
        if (selected != null)
        {
            selected(td);
        }
    }

    public void Hide()
    {
        Clear();
        onSelected = null;
        panel.SetActive(false);
    }

    private void Clear()
    {
        foreach (TokenPreview preview in previews)
        {
            TokenFactory.Instance.DestroyToken(preview.gameObject);
        }
        previews.Clear();
        listed.Clear();
    }
}
