// Stand-in for Unity Ads' UnityEngine.Advertisements.Advertisement: an ad is ready whenever none is
// showing; Show plays it and reports Finished to the ShowOptions' callback on a later frame.
using System;

namespace UnityEngine.Advertisements {
    public class ShowOptions {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement {
        static bool isShowing;

        static Advertisement() {
            Headless.WorldReset += () => isShowing = false;
        }

        public static bool IsReady(string placementId) { return !isShowing; }

        public static void Show(string placementId, ShowOptions showOptions) {
            if (isShowing) {
                Headless.Later(() => showOptions?.resultCallback?.Invoke(ShowResult.Failed));
                return;
            }
            isShowing = true;
            Debug.Log("Advertisement: showing " + placementId);
            Headless.Later(() => {
                isShowing = false;
                showOptions?.resultCallback?.Invoke(ShowResult.Finished);
            });
        }
    }
}
