/*
 * Shows splash textures one at a time on meshRenderer, switching each time a timer of "splashTime"
 * seconds runs out and optionally fading over that same time. SplashLoader adds textures as they
 * load and calls StartDisplayingSplashes after the first. doneTargetMethod is sent to doneTarget
 * when the splashes are used up and loading has finished, or when loading finishes while the timer
 * is inactive.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(ScreenFader))]
public class SplashDisplayer : MonoBehaviour {
    public GameObject doneTarget;
    public string doneTargetMethod = string.Empty;

	public  MeshRenderer meshRenderer;
    public bool fadeSplashes = true;
	
    private IList<Texture2D> splashes = new List<Texture2D>();
    private int currentSplash = -1;
    private bool allSplashesLoaded;
    /// <summary>
    /// The setter sends the done message at once if loading ends while the timer is inactive, for
    /// example when no image was found and display never started.
    /// </summary>
    public bool AllSplashesLoaded {
        get {
            return allSplashesLoaded;
        }
        set {
            allSplashesLoaded = value;
            if (allSplashesLoaded && !timer.Active) {
                doneTarget.SendMessage(doneTargetMethod, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    private Timer timer;

    private ScreenFader fader;
    private ScreenFader Fader {
        get {
            if (fader == null) {
                fader = GetComponent<ScreenFader>();
            }
            return fader;
        }
    }


    private void Start() {
        if (doneTarget == null) {
            doneTarget = gameObject;
        }

        timer = new Timer();
        // Single.Parse throws if the configured value is not a number.
        timer.Time = Single.Parse(DataProvider.Misc.GetValue("splashTime"));
        timer.AutoOff = false;
        timer.TimeIsUpEvent += NextSplash;
        timer.Active = false;
    }
    
    private void Update() {
        // The timer only advances when ticked here with the frame's delta time.
        timer.Update(Time.deltaTime);
    }

    /// <summary>
    /// With no further splash and loading still running, the current splash stays and the next
    /// timer expiry checks again.
    /// </summary>
    private void NextSplash() {
        if (HasMoreSplashes()) {
            meshRenderer.material.mainTexture = GetNextSplash();
            if (fadeSplashes) {
                Fader.Fade(timer.Time);
            }
        } else if (AllSplashesLoaded) {
            timer.Active = false;
            doneTarget.SendMessage(doneTargetMethod, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void AddSplash(Texture2D splash) {
        splashes.Add(splash);
    }

    private bool HasMoreSplashes() {
        // currentSplash starts at -1, so the first call moves to index 0.
        return currentSplash < splashes.Count - 1;
    }
    private Texture2D GetNextSplash() {
        currentSplash++;
        return splashes[currentSplash];
    }

    /// <summary>
    /// Shows the first splash immediately, then starts the timer for the next switch.
    /// </summary>
    public void StartDisplayingSplashes() {
        NextSplash();
        timer.Active = true;
    }
}
