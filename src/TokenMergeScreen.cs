/*
 * Merges tokens of one kind into a single token of higher level. Tapping any input opens the token
 * selection screen, and the chosen token fills each input with a matching bag entry. The inputs
 * are charged and the dust price shown only if every input gets one. Merge pays the price in dust,
 * and PerformMerge then swaps the inputs in the bag for HigherLvl of the first one, saves, and
 * runs a timed effect that shows the output and empties the inputs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static BrivaVia.Lantelin;
using UnityEngine;
using UnityEngine.UI;

public class TokenMergeScreen : MonoBehaviour {

	public GameObject panel;

	public GameObject mergeButton;
	public GameObject mergePriceGO;
	public Text mergePriceText;

	public Transform outputTokenHolder;
	private TokenPreview outputTokenPreview;

	public TokenInput[] tokenInputs;

	/// <summary>
	/// Compared directly with the dust amount, and cast to int when paid.
	/// </summary>
	private ObscuredInt mergePrice;

	public ParticleSystem electricShockEffect;

	public ParticleSystem tokenPuffEffect;

	public Button closeButton;

	/// <summary>
	/// Every input's tap opens the same selection screen; the handlers are subscribed once here.
	/// </summary>
	void Start () {
		foreach (var tInput in tokenInputs) {
			tInput.TappedEvent += ChooseInputTokens;
		}
	}

	public void Show () {
		RefreshInput();
		RefreshOutput();
		panel.SetActive(true);
	}

	public void Hide () {
		panel.SetActive(false);

		RefreshInput ();
		RefreshOutput();
	}

	/// <summary>
	/// With no token, all inputs are emptied and left uncharged. With a token, j walks the bag only
	/// once across all inputs, so each input takes a different matching entry. For example, with
	/// three inputs and two matches in the bag, the first two fill, the third stays empty and
	/// nothing is charged.
	/// </summary>
	private void RefreshInput (TokenDefinition td = null){

		bool chargedInput = false;

		if(td == null){
			foreach (var tInput in tokenInputs) {
				tInput.Refresh();
			}
			chargedInput = false;
		}
		else{
			chargedInput = true;
			int j = 0;
			foreach (var tInput in tokenInputs) {
				for(;j < PlayerTokens.Instance.TokensInBag.Count; j++){
					if(PlayerTokens.Instance.TokensInBag[j].Equals(td)) break;
				}
				if(j < PlayerTokens.Instance.TokensInBag.Count){
					tInput.Refresh(PlayerTokens.Instance.TokensInBag[j]);
					// Moving past the used entry stops the next input from taking the same bag
					// item.
					j++;
				}else{
					tInput.Refresh();
					chargedInput = false;
				}
			}
		}

		foreach (var tInput in tokenInputs) {
			tInput.Charged = chargedInput;
		}
		mergeButton.SetActive(chargedInput);
		mergePriceGO.SetActive(chargedInput);

		if(chargedInput){
			// The price comes from the first input's row; when charged, every input holds an entry
			// equal to the chosen token.
			mergePrice = TokenDefinition.GetTokenRow(tokenInputs[0].InputToken)._MergePrice;
			mergePriceText.text = "" + mergePrice;

			AudioMaster.Instance.PlayChargedUp();
		}else{
			AudioMaster.Instance.StopChargedUp();
		}
	}
	/// <summary>
	/// Any earlier output preview is destroyed first; with null, the output stays empty.
	/// </summary>
	private void RefreshOutput (TokenDefinition td = null){
		if(outputTokenPreview != null){
			TokenFactory.Instance.DestroyToken(outputTokenPreview.gameObject);
			outputTokenPreview = null;
		}

		if(td != null){
			outputTokenPreview = TokenFactory.Instance.CreateToken(td, outputTokenHolder);
		}
	}

	public void ChooseInputTokens () {
		ImmortalUI.Instance.tokenSelectionScreen.Show(TokenSelectionOption.TokenMerge(), TokenChosen);
	}
	private void TokenChosen (TokenDefinition td){
		RefreshInput(td);
		RefreshOutput();
	}

	public void Merge () {
		// Without enough dust, the shop opens instead of a merge.
		if(Currency.Dust.Amount >= mergePrice){
			AudioMaster.Instance.PlayCashManipulation();
			// The connection panel stays up until DustPricePaid runs, which hides it whether
			// payment succeeded or not.
			ImmortalUI.Instance.connectionPanel.Show();
			Currency.Dust.SubtractCurrency((int)mergePrice, DustPricePaid);
		}else{
			ImmortalUI.Instance.stuffShopScreen.Show();
		}
	}
	private void DustPricePaid (bool paid){
		if(paid){
			PerformMerge();
		}

		ImmortalUI.Instance.connectionPanel.Hide();
	}
	/// <summary>
	/// Rechecks that every input is filled. The new token is HigherLvl of the first input; the
	/// inputs are removed and the result added, both with false as the second argument, and then
	/// the bag is saved in a single SaveTokensInBag call.
	/// </summary>
	private void PerformMerge () {
		bool charged = true;

		List<TokenDefinition> tdList = new List<TokenDefinition>();
		foreach (var tInput in tokenInputs) {
			if(tInput.InputToken != null){
				tdList.Add(tInput.InputToken);
			}else{
				charged = false;
			}
		}

		if(charged){

			TokenDefinition td = TokenDefinition.HigherLvl(tdList[0]);

			PlayerTokens.Instance.RemoveTokensFromBag(tdList, false);
			PlayerTokens.Instance.AddTokenInBag(td, false);

			PlayerTokens.Instance.SaveTokensInBag();

			Stats.tokensMerged.Add(1);

			StartCoroutine(MergeEffectCoroutine(td));
		}
		else{
			Debug.LogWarning("Some input token is missing! Can not merge!");
		}

	}

	/// <summary>
	/// The close button is disabled until the output appears. Timing: 0.5 s, electric sound, 0.1 s,
	/// charge sound stops, 0.5 s, lightning and output shown with close re-enabled, 0.2 s, then the
	/// puff plays and the inputs empty, about 1.3 s in all.
	/// </summary>
	IEnumerator MergeEffectCoroutine (TokenDefinition outputToken){
		
		closeButton.interactable = false;

		mergeButton.SetActive(false);
		mergePriceGO.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		AudioMaster.Instance.PlayMergeElectric();
		yield return new WaitForSeconds(0.1f);
		AudioMaster.Instance.StopChargedUp();
		yield return new WaitForSeconds(0.5f);
		foreach (var tInput in tokenInputs) {
			tInput.ShowMergeEffect();
		}
		RefreshOutput(outputToken);
		electricShockEffect.Play();

		closeButton.interactable = true;

		yield return new WaitForSeconds(0.2f);
		tokenPuffEffect.Play();
		// With no token this empties the inputs, hides the merge button and stops the charge
		// sound, while the output preview stays.
		RefreshInput();
	}
}
