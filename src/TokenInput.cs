/*
 * One input slot of the merge screen. Refresh shows a preview of the given token, or a prompt when
 * there is none. Charged toggles an electricity object, ShowMergeEffect fires lightning at the
 * target, and taps are passed on through TappedEvent.
 */
using UnityEngine;
using System;
using Lightning;

public class TokenInput : MonoBehaviour {

	public Transform tokenHolder;
	public GameObject chooseTokenText;
	private TokenPreview tokenPreview;

	public GameObject electricityGO;
	public LightningObject lightning;
	public Transform lightningTarget;


	private bool charged = false;

	public TokenDefinition InputToken { get; private set; }

	/// <summary>
	/// The setter keeps the electricity object's active state matched to the flag.
	/// </summary>
	public bool Charged {
		get{return charged;}
		set{ 
			charged = value;
			electricityGO.SetActive(charged);
		}
	}

	public event Action TappedEvent;

	public void ShowMergeEffect(){
		lightning.Show(lightningTarget);
	}

	/// <summary>
	/// Clear runs first, so the old preview is destroyed before a new one is made. With null, only
	/// the prompt text is shown.
	/// </summary>
	public void Refresh (TokenDefinition td = null){
		Clear();
		InputToken = td;

		if(InputToken == null){
			chooseTokenText.SetActive(true);
		}else{
			tokenPreview = TokenFactory.Instance.CreateToken(InputToken, tokenHolder);
			chooseTokenText.SetActive(false);
		}
	}

	private void Clear () {
		if(tokenPreview != null){
			TokenFactory.Instance.DestroyToken(tokenPreview.gameObject);
		}
		tokenPreview = null;
		InputToken = null;
	}

	/// <summary>
	/// TokenMergeScreen subscribes to this event in its Start.
	/// </summary>
	public void Tapped (){
		if(TappedEvent != null)
			TappedEvent();
	}
}
