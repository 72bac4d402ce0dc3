using System;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One backpack item. Claiming it consumes one use on the backend, then grants what it holds and
/// reloads the backpack. The object takes the item instance's id as its name, so `send <id> Claim`
/// claims it.
/// </summary>
public abstract class InventoryItem : MonoBehaviour
{
    public Text usesText;

    private string itemInstanceID;
    public string ItemInstanceID
    {
        get { return itemInstanceID; }
        set
        {
            itemInstanceID = value;
            gameObject.name = value;
        }
    }

    private int uses;
    public int Uses
    {
        get { return uses; }
        set
        {
            uses = value;
            usesText.text = uses > 0 ? "x" + uses : string.Empty;
        }
    }

    public Action RefreshInventoryAction { get; set; }

    public void Claim()
    {
        ImmortalUI.Instance.connectionPanel.Show();
        ConsumeItemRequest request = new ConsumeItemRequest { ItemInstanceId = ItemInstanceID, ConsumeCount = 1 };
        PlayFabClientAPI.ConsumeItem(request, Consumed, ConsumeFailed);
    }

    private void Consumed(ConsumeItemResult result)
    {
        ImmortalUI.Instance.connectionPanel.Hide();
        Grant();
        RefreshInventoryAction();
    }

    private void ConsumeFailed(PlayFabError error)
    {
        ImmortalUI.Instance.connectionPanel.Hide();
        Debug.Log("InventoryItem - consume failed: " + error.ErrorMessage);
        RefreshInventoryAction();
    }

    protected abstract void Grant();
}
