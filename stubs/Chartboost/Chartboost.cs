// Stand-in for the Chartboost SDK (ChartboostSDK): an interstitial is always cached and ready;
// showing one logs it and closes it on a later frame.
using UnityEngine;

namespace ChartboostSDK {
    public sealed class CBLocation {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public static CBLocation locationFromName(string name) { return new CBLocation(name); }
        public override string ToString() { return name; }
    }

    public static class Chartboost {
        static bool showing;

        static Chartboost() {
            Headless.WorldReset += () => showing = false;
        }

        public static bool hasInterstitial(CBLocation location) { return !showing; }

        public static void showInterstitial(CBLocation location) {
            if (showing) return;
            showing = true;
            Debug.Log("Chartboost: interstitial at " + location);
            Headless.Later(() => showing = false);
        }
    }
}
