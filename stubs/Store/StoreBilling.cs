// Stand-in for the app store's in-app billing (Google Play / App Store purchase flow): a purchase is answered on a
// later frame, unpaid (the buyer did not pay), unless a test has set AnswerPaid; a reset of the world clears it.
using System;

namespace Store {
    public static class StoreBilling {
        public static bool AnswerPaid;

        static StoreBilling() {
            UnityEngine.Headless.WorldReset += () => AnswerPaid = false;
        }

        // onResult(productId, paid)
        public static void Purchase(string productId, Action<string, bool> onResult) {
            bool paid = AnswerPaid;
            UnityEngine.Debug.Log("Store - purchase of " + productId + (paid ? " paid" : " not paid"));
            UnityEngine.Headless.Later(() => onResult(productId, paid));
        }
    }
}
