/*
 * Loads .jpg and .png files from the folder under the data path named by "splashDir", one after
 * another, handing each texture to SplashDisplayer. Display starts after the first texture
 * arrives, so splashes show while the rest load. AllSplashesLoaded is false during the loop and
 * true after it, which lets the displayer send its done message.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;


[RequireComponent(typeof(SplashDisplayer))]
public class SplashLoader : MonoBehaviour {
	private string directory;
    private SplashDisplayer displayer;

    private bool firstSplash = true;


    private void Start() {
        displayer = GetComponent<SplashDisplayer>();
        directory = DataProvider.Misc.GetValue("splashDir");
        LoadSplashes();
    }
    private void OnDisable() {
    }
    /// <summary>
    /// Runs a fresh load and unsubscribes, so this notification triggers only one reload.
    /// </summary>
    private void AppStart(NotificationCenter.Notification n) { 
        LoadSplashes();
        NotificationCenter.DefaultCenter.RemoveObserver(gameObject, "AppStart", true);
    }

    /* Load Splashes from Directory */
    private void LoadSplashes() {
		StartCoroutine(LoadSplashesCoroutine());
	}

    private IEnumerator LoadSplashesCoroutine() {
        DirectoryInfo dirInfo = new DirectoryInfo(Application.dataPath + "/" + directory);
		FileInfo[] files = dirInfo.GetFiles();
        displayer.AllSplashesLoaded = false;

		foreach (FileInfo fileInfo in files) {
			if (IsAcceptableImageFile(fileInfo)) {
				string filePath = "file://" + fileInfo.FullName;
				WWW www = new WWW(filePath);
				// Yielding the WWW suspends the coroutine until the file has finished loading.
				yield return www;
				displayer.AddSplash(www.texture);
				www.Dispose();
                // firstSplash persists across loads, so a second load adds textures without
                // restarting the display.
                if (firstSplash) {
                    firstSplash = false;
                    displayer.StartDisplayingSplashes();
                }
			}
		}
        displayer.AllSplashesLoaded = true;
	}

    private bool IsAcceptableImageFile(FileInfo fileInfo) {
		// Lower-casing the extension accepts names such as "LOGO.PNG".
		return fileInfo.Extension.ToLower().Equals(".jpg") || fileInfo.Extension.ToLower().Equals(".png");
	}
}
