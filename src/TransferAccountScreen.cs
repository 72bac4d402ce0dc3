/*
 * Admin screen for moving an account between two player IDs. Show subscribes to TransferAccount's
 * success and failure events, and TransferTapped passes the two typed IDs to
 * TransferAccountFromTo. Whichever event fires then reveals its result indicator.
 */
using static BrivaVia.Lantelin;
using UnityEngine;
using UnityEngine.UI;

public class TransferAccountScreen : MonoBehaviour
{
	public GameObject					panel;
	public InputField					fromPlayerIDInput;
	public InputField					toPlayerIDInput;
	public GameObject					transferSuccessGO;
	public GameObject					transferFailGO;

	//---------------------------------------
	// PUBLIC
	//---------------------------------------
	public void Show()
	{
		TransferAccount.AccountTransferredSuccess += AccountTransferredSuccess;
		TransferAccount.AccountTransferredFailed += AccountTransferredFailed;
		panel.SetActive					(true);
	}

	public void Hide()
	{
		// Unsubscribing here pairs with Show, so calling Show twice without Hide would attach each
		// handler twice. Hiding also resets both indicators for the next visit.
		TransferAccount.AccountTransferredSuccess -= AccountTransferredSuccess;
		TransferAccount.AccountTransferredFailed -= AccountTransferredFailed;
		transferSuccessGO.SetActive		(false);
		transferFailGO.SetActive		(false);
		panel.SetActive					(false);
	}

	public void TransferTapped()
	{
		string fromID					= fromPlayerIDInput.text;
		string toID						= toPlayerIDInput.text;

		TransferAccount.TransferAccountFromTo(fromID, toID);
	}

	#region PRIVATE
	void AccountTransferredSuccess()
	{
		transferSuccessGO.SetActive	(true);
	}

	void AccountTransferredFailed()
	{
		transferFailGO.SetActive	(true);
	}
	#endregion
}
