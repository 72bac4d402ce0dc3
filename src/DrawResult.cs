/*
 * Shows drawn cards as previews in a horizontal layout panel. Show creates one preview per card
 * through CardFactory and runs layout after activating the panel. Hide destroys those previews and
 * empties the layout.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrawResult : MonoBehaviour {

    public GameObject panel;

    public CenterHorizontalLayout cardHolder;

    public void Show (List<CardDefinition> drawnCards) {
        cardHolder.ClearTargets();


        foreach (CardDefinition cd in drawnCards) {
            CardPreview cp = CardFactory.Instance.CreateCard(cd, cardHolder.transform);
            cardHolder.AddTargetObject(cp.transform, false);
        }


        panel.SetActive(true);

        cardHolder.UpdateLayout();

        AudioMaster.Instance.PlayDrawCardsTokens();
    }

    public void Hide () {
        panel.SetActive(false);

        foreach (Transform tr in cardHolder.targetObjects) {
            CardFactory.Instance.DestroyCard(tr.gameObject);
        }

        cardHolder.ClearTargets();
    }

}
