// Stand-in for the Facebook SDK (Facebook.Unity): FB.Init answers on a later frame; no one is ever
// logged in here, so there is no access token.
namespace Facebook.Unity
{
    using UnityEngine;

    public delegate void InitDelegate();

    public sealed class FB
    {
        static FB()
        {
            Headless.WorldReset += () => IsInitialized = false;
        }

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return false; } }

        public static void Init(InitDelegate onInitComplete = null)
        {
            Headless.Later(() => {
                IsInitialized = true;
                if (onInitComplete != null)
                    onInitComplete();
            });
        }

        public static void LogOut() { }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get { return null; } }

        public string TokenString { get; }
    }
}
