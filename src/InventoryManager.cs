/*
 * Loads the player's PlayFab inventory and lays it out as a row of prefab items inside a content
 * rect. RefreshInventory destroys the current children, shows the loading text and connection
 * panel, then requests the inventory. On success, one item is placed per recognized entry,
 * starting at itemsOffset and stepping by itemsSpacing, and the content is widened to fit. On
 * failure, an error text is shown instead. Each created item gets RefreshInventory as its callback
 * so that it can reload the list.
 */
using System;
using PlayFab;
using UnityEngine;
using PlayFab.ClientModels;
using BrivaVia;
using UnityEngine.UI;
using I2.Loc;



	public class InventoryManager : MonoBehaviour
	{
		public Text inventoryStatusText;
		public RectTransform content;

		/// <summary>
		/// The local position for the next placed item; it is reset to itemsOffset on each
		/// successful load.
		/// </summary>
		private Vector3 nextItemPosition;

		public InventoryItem_Currency inventoryPrefab_InAppGems;
		public InventoryItem_Currency inventoryPrefab_Gems;
		public InventoryItem_Currency inventoryPrefab_Gold;
		
		public InventoryItem_RandomCard inventoryPrefab_RandomCard;
		public Vector3 itemsOffset = Vector3.zero;
		public Vector3 itemsSpacing = Vector3.zero;
			
		public void RefreshInventory()
		{
			foreach (Transform item in content)
			{
				// Destroy is deferred to the end of the frame, so the old children still exist
				// when the new request starts.
				Destroy(item.gameObject);
			}
			
			inventoryStatusText.enabled = true;
			inventoryStatusText.text = ScriptLocalization.MM_Backpack.LoadingInventory;

			var request = new GetUserInventoryRequest();
			
			ImmortalUI.Instance.connectionPanel.Show();
			PlayFabClientAPI.GetUserInventory(request, GetInventorySuccess, GetInventoryFail, null);
		}
		
		private void GetInventorySuccess(GetUserInventoryResult result)
		{
			Debug.Log("GetInventorySuccess");
			
			// The status text stays visible only for an empty inventory, where it shows the empty
			// message.
			inventoryStatusText.enabled = result.Inventory.Count == 0;
			inventoryStatusText.text = ScriptLocalization.MM_Backpack.InventoryEmpty;
			
			nextItemPosition = itemsOffset;
			
			foreach (var item in result.Inventory)
			{
				AddItemToInventory(item);
			}
			
			// The width uses the x of the slot after the last item; for example, offset 20 and
			// spacing 150 with three items gives a width of 470.
			content.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, nextItemPosition.x);
			
			ImmortalUI.Instance.connectionPanel.Hide();
		}
		
		private void GetInventoryFail(PlayFabError error)
		{
			Debug.Log("GetInventoryFail. Error: " + error.ErrorMessage);
			
			inventoryStatusText.enabled = true;
			inventoryStatusText.text = ScriptLocalization.MM_Backpack.CantLoadInventory;
			
			ImmortalUI.Instance.connectionPanel.Hide();
		}

		private void AddItemToInventory(ItemInstance item)
		{
			Transform itemTransform = CreateItem(item);
			if (itemTransform != null)
			{
				itemTransform.SetParent(content, false); //false so we can set local position
				itemTransform.localPosition = nextItemPosition;
				nextItemPosition = nextItemPosition + itemsSpacing;
			}
			else
			{
				Debug.LogWarning("Unknown inventory item: " + item.ItemId);
			}
		}

		private Transform CreateItem(ItemInstance item)
		{
			// ItemClass holds semicolon-separated fields, with the kind first and then its
			// parameter, so "Gems;250" makes a 250-gem item. Empty fields are dropped, so an empty
			// class leaves no index 0, and the lookup throws.
			string[] info = item.ItemClass.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
			if ("InAppGems".Equals(info[0]))
			{
				InventoryItem_Currency inventoryItem_InAppGems = Instantiate(inventoryPrefab_InAppGems);
				inventoryItem_InAppGems.ItemInstanceID = item.ItemInstanceId;
				// A Uses value of -1 marks an item that carries no remaining-use count.
				inventoryItem_InAppGems.Uses = item.RemainingUses.HasValue ? item.RemainingUses.Value : -1;
				// In-app gems are scaled by the sale multiplier and the VIP bonus, then rounded;
				// for example, 100 × 1.5 × 1.2 gives 180.
				inventoryItem_InAppGems.Amount = Mathf.RoundToInt(int.Parse(info[1]) * (float) PlayFabMaster.Instance.GemsSaleMult * VIPManager.Instance.GetVIPBonusGemsMult());
				inventoryItem_InAppGems.RefreshInventoryAction = RefreshInventory;
				return inventoryItem_InAppGems.transform;
			}
			if ("Gems".Equals(info[0]))
			{
				InventoryItem_Currency inventoryItem_Gems = Instantiate(inventoryPrefab_Gems);
				inventoryItem_Gems.ItemInstanceID = item.ItemInstanceId;
				inventoryItem_Gems.Uses = item.RemainingUses.HasValue ? item.RemainingUses.Value : -1;
				inventoryItem_Gems.Amount = Mathf.RoundToInt(int.Parse(info[1]));
				inventoryItem_Gems.RefreshInventoryAction = RefreshInventory;
				return inventoryItem_Gems.transform;
			}
			if ("Gold".Equals(info[0]))
			{
				InventoryItem_Currency inventoryItem_Gold = Instantiate(inventoryPrefab_Gold);
				inventoryItem_Gold.ItemInstanceID = item.ItemInstanceId;
				inventoryItem_Gold.Uses = item.RemainingUses.HasValue ? item.RemainingUses.Value : -1;
				inventoryItem_Gold.Amount = Mathf.RoundToInt(int.Parse(info[1]));
				inventoryItem_Gold.RefreshInventoryAction = RefreshInventory;
				return inventoryItem_Gold.transform;
			}
			
			
			if ("RandomCard".Equals(info[0]))
			{
				InventoryItem_RandomCard inventoryItem_RandomCard = Instantiate(inventoryPrefab_RandomCard);
				inventoryItem_RandomCard.ItemInstanceID = item.ItemInstanceId;
				inventoryItem_RandomCard.Uses = item.RemainingUses.HasValue ? item.RemainingUses.Value : -1;
				// The rarity is uppercased to match the enum names, so "rare" becomes RARE; an
				// unknown name makes Enum.Parse throw.
				inventoryItem_RandomCard.Rarity = (CARD_RARITY) Enum.Parse(typeof(CARD_RARITY), info[1].ToUpper());
				inventoryItem_RandomCard.RefreshInventoryAction = RefreshInventory;
				return inventoryItem_RandomCard.transform;
			}

			// An unrecognized kind yields null, which the caller logs and skips without advancing
			// the position.
			return null;
		}
	}
