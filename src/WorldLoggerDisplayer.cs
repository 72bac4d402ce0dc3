/*
 * Mirrors the world log. While enabled, it listens for log changes and writes the first entry to a
 * one-line text and every entry, one per line, to a full text. ShowMore and ShowLess swap which
 * view is visible.
 */
using BrivaVia;
using UnityEngine;
using UnityEngine.UI;

public class WorldLoggerDisplayer : MonoBehaviour {

	public Text oneLineLog;
	public Text allLinesLog;

	public GameObject oneLineGO;
	public GameObject allLinesGO;


	/// <summary>
	/// Each enable starts collapsed and refreshes, because changes made while disabled are not
	/// heard.
	/// </summary>
	void OnEnable () {
		Lantelin.WorldLogger.WorldLogChanged += RefreshLog;
		ShowLess();
		RefreshLog();
	}

	private void OnDisable () {
		// The null check skips the unsubscribe when WorldLogger is gone at disable time.
		if(Lantelin.WorldLogger != null)
			Lantelin.WorldLogger.WorldLogChanged -= RefreshLog;
	}

	private void RefreshLog (){
		if(Lantelin.WorldLogger.WorldLog.Count > 0){
			oneLineLog.text = Lantelin.WorldLogger.WorldLog[0].LogMessage;

			string all = string.Empty;
			foreach (var wli in Lantelin.WorldLogger.WorldLog) {
				// Every message ends with a newline, so the full text also ends with one.
				all += wli.LogMessage + "\n";
			}
			allLinesLog.text = all;
		}
		else{
			oneLineLog.text = string.Empty;
			allLinesLog.text = string.Empty;
		}
	}


	public void ShowMore () {
		oneLineGO.SetActive(false);
		allLinesGO.SetActive(true);
	}
	public void ShowLess () {
		oneLineGO.SetActive(true);
		allLinesGO.SetActive(false);
	}
}
