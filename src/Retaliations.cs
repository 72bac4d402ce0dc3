/*
 * Popup listing retaliation entries. Show keeps the caller's callback, rebuilds one row per entry
 * from the logger and opens the panel. Each row gets price 2 and this class's RetaliateTapped,
 * which closes the popup before forwarding the entry to the caller.
 */
using UnityEngine;
using System.Collections.Generic;

public class Retaliations : MonoBehaviour
{
	public GameObject panel;
	public GameObject retaliationLogPrefab;
	public RectTransform content;
	int retaliationPrice = 2;
	List<GameObject> createdLogItems = new List<GameObject>();
	System.Action<RetaliationLogger.RetaliationLogItem> OnRetaliateTapped;

	public void Show(RetaliationLogger logger, System.Action<RetaliationLogger.RetaliationLogItem> onRetaliateTapped)
	{
		OnRetaliateTapped = onRetaliateTapped;
		Refresh(logger);
		panel.SetActive(true);
	}

	public void Hide()
	{
		Clear();
		panel.SetActive(false);
	}

	void Refresh(RetaliationLogger logger)
	{
		Clear();

		for(int i = 0; i < logger.logItems.Count; ++i)
		{
			RetaliationLog log = Instantiate(retaliationLogPrefab).GetComponent<RetaliationLog>();
			log.Refresh(logger.logItems[i], retaliationPrice, RetaliateTapped);
			log.transform.SetParent(content, false);

			createdLogItems.Add(log.gameObject);
		}

		// Content height is 170 per row, so 3 rows give 510.
		content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, logger.logItems.Count * 170);
	}

	void Clear()
	{
		foreach(GameObject go in createdLogItems)
		{
			// Destroy takes effect at the end of the frame, and clearing the list keeps old rows
			// from being destroyed twice.
			Destroy(go);
		}
		createdLogItems.Clear();
	}

	void RetaliateTapped(RetaliationLogger.RetaliationLogItem item)
	{
		// The popup is hidden and its rows destroyed before the caller removes the entry and
		// leaves the screen.
		Hide();

		if(OnRetaliateTapped != null)
			OnRetaliateTapped(item);
	}
}
