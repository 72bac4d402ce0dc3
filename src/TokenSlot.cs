/*
 * Holds at most one token preview under tokenHolder, replacing or removing it through
 * TokenFactory.
 */
using UnityEngine;

public class TokenSlot : MonoBehaviour {

    public Transform tokenHolder;
    TokenPreview tokenPreview;

    public void Show(TokenDefinition td) {
        Clear();         
        tokenPreview = TokenFactory.Instance.CreateToken(td, tokenHolder);
        tokenPreview.CanShowDescription = false;
    }

    public void ShowEmpty() {
        Clear();
    }

    /// <summary>
    /// Restores CanShowDescription to true before handing the object to DestroyToken, undoing what
    /// Show set.
    /// </summary>
    private void Clear() {
		if(tokenPreview != null) {
            tokenPreview.CanShowDescription = true;
			TokenFactory.Instance.DestroyToken(tokenPreview.gameObject);
		}
        tokenPreview = null;
    }
}
