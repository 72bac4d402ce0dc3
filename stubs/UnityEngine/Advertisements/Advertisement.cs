// Stand-in for Unity Ads' UnityEngine.Advertisements.Advertisement: an ad is always ready, and a shown ad ends
// Finished on a later frame.
using System;

namespace UnityEngine.Advertisements {
    public class ShowOptions {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        public static bool IsReady() { return true; }

        public static void Show(ShowOptions options) {
            Headless.Later(() => options.resultCallback(ShowResult.Finished));
        }
    }
}
