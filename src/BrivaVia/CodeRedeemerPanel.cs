/*
 * UI panel that sends the typed code to the shared CodeRedeemer and shows its answer. On a
 * successful check it shows the code's description, raises OnCodeReward with reward type and
 * amount, then marks the code redeemed so it cannot be used again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia
{
	public class CodeRedeemerPanel : MonoBehaviour 
	{
		public GameObject panel;
		public GameObject redeeemResultGO;
		public Text redeeemResultText;
		public Button redeemButton;
		public InputField codeInput;

		public event System.Action<int, int> OnCodeReward;

		public event System.Action DevModeToggled;

		void Start()
		{
			Lantelin.Social.Server.CodeRedeemer.CodeRedeemable += HandleCodeRedeemable;
			Lantelin.Social.Server.CodeRedeemer.CodeNonredeemable += HandleCodeNonredeemable;
		}

		void OnDestroy()
		{
			// The redeemer may already be gone when this panel is destroyed, so unsubscribing is
			// guarded.
			if (Lantelin.Social != null && Lantelin.Social.Server != null) 
			{
				Lantelin.Social.Server.CodeRedeemer.CodeRedeemable -= HandleCodeRedeemable;
				Lantelin.Social.Server.CodeRedeemer.CodeNonredeemable -= HandleCodeNonredeemable;
			}
		}

		public void Show()
		{
			codeInput.text = string.Empty;
			RefreshRedeemer (string.Empty);

			panel.SetActive (true);
		}

		public void Hide()
		{
			HideRedeemResult ();

			panel.SetActive (false);
		}

		public void ShowRedeemResult(string text)
		{
			redeeemResultText.text = text;
			redeeemResultGO.SetActive (true);
		}

		public void HideRedeemResult()
		{
			redeeemResultGO.SetActive (false);
		}

		public void RedeemTapped()
		{
			// The check is asynchronous; its answer comes back through the two handlers below.
			Lantelin.Social.Server.CodeRedeemer.CheckCode (codeInput.text);

			// This event fires for that exact input whatever the check answers.
			if (codeInput.text.Equals ("devxxx") && DevModeToggled != null) 
			{
				DevModeToggled ();
			}
		}

		public void RefreshRedeemer(string code)
		{
			// The button is enabled only for non-empty text.
			redeemButton.interactable = !string.IsNullOrEmpty (code);
		}

		void HandleCodeRedeemable (string code)
		{
			// With no OnCodeReward subscriber nothing is shown and the code is not marked
			// redeemed, so it stays usable.
			if (OnCodeReward != null) 
			{
				var codeData = Lantelin.Social.Server.CodeRedeemer.GetCodeData (code);
				ShowRedeemResult ("Success! " + codeData.description);
				OnCodeReward (codeData.rewardType, codeData.rewardAmount);
				Lantelin.Social.Server.CodeRedeemer.SetCodeRedeemed (code);
			}	
		}
			
		void HandleCodeNonredeemable (string code, string errorMessage)
		{
			ShowRedeemResult (errorMessage);
		}
	}
}
