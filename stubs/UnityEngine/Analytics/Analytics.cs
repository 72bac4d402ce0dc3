// Stand-in for Unity's UnityEngine.Analytics: a custom event is logged to the console with its parameters.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics {
    public static class Analytics {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) {
            Debug.Log("Analytics: " + customEventName + " {" + string.Join(", ", (eventData ?? new Dictionary<string, object>()).Select(p => p.Key + ": " + p.Value)) + "}");
        }
    }
}
