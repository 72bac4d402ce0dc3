/*
 * Gives static access to the scene's managers. Each static property finds the one Lantelin in the
 * scene with FindObjectOfType on first use and caches it until that object is destroyed. It
 * returns null when none exists, and otherwise the component assigned in the inspector.
 * TriggerIsBusy and TriggerPlayFabError broadcast the static IsBusy and PlayFabError events for
 * the PlayFab-backed components. PreLogin hands components to Account.Login as user, title or
 * inventory participants, and it reads Account and the other managers through these properties, so
 * a Lantelin must be in the scene when it is called.
 */
using UnityEngine;

namespace BrivaVia {
    public class Lantelin : MonoBehaviour {
        public LantelinUtils utils;
        public SaverManager saver;
        public Timer timer;
        public CurrencyManager currency;
        public EnergyManager energy;
        public SignUp signUp;
        public NextTimeChecker nextTimeChecker;
        public Casino casino;
        public RateMe rateMe;
        public StatsManager stats;
        public SocialManager social;
        public AchievementManager achievements;
        public TimeLimitedOfferManager limitedOffers;
        public PlayFabAccount account;
        public PlayFabServerTime serverTime;
        public TransferPlayFabAccount transferAccount;
        public WorldLogger worldLogger;

        /// <summary>
        /// DailyRewardPath raises this with true before a save request and with false when PlayFab
        /// replies, whether the save worked or failed.
        /// </summary>
        public static event System.Action<bool> IsBusy;
        /// <summary>
        /// Raised through TriggerPlayFabError after failed PlayFab calls, such as a failed user
        /// data update or a server time that could not be acquired.
        /// </summary>
        public static event System.Action PlayFabError;

        private static Lantelin instance = null;
        /// <summary>
        /// The scene search runs only while the cache is empty, so a scene without a Lantelin is
        /// searched again on every access.
        /// </summary>
        private static Lantelin Instance {
            get {
                if(instance == null) {
                    instance = FindObjectOfType<Lantelin>();
                }
                return instance;
            }
        }

        void OnDestroy() {
            // Clears the cache so a later access searches the scene again instead of returning the
            // destroyed object.
            instance = null;
        }

        public static void TriggerIsBusy(bool isBusy) {
            if(IsBusy != null) {
                IsBusy(isBusy);
            }
        }

        /// <summary>
        /// Like every property below, returns null when the scene has no Lantelin, and otherwise
        /// the assigned field, which may itself be unset.
        /// </summary>
        public static LantelinUtils Utils {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.utils;
            }
        }

        public static SaverManager Saver {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.saver;
            }
        }

        public static Timer Timer {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.timer;
            }
        }

        public static CurrencyManager Currency {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.currency;
            }
        }

        public static EnergyManager Energy {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.energy;
            }
        }

        public static SignUp SignUp {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.signUp;
            }
        }

        public static NextTimeChecker NextTimeChecker {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.nextTimeChecker;
            }
        }

        public static Casino Casino {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.casino;
            }
        }

        public static RateMe RateMe {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.rateMe;
            }
        }

        public static StatsManager Stats {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.stats;
            }
        }

        public static SocialManager Social {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.social;
            }
        }

        public static AchievementManager Achievements {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.achievements;
            }
        }

        public static TimeLimitedOfferManager LimitedOffers {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.limitedOffers;
            }
        }

        public static PlayFabAccount Account {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.account;
            }
        }

        public static PlayFabServerTime ServerTime {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.serverTime;
            }
        }

        public static TransferPlayFabAccount TransferAccount {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.transferAccount;
            }
        }

        public static WorldLogger WorldLogger {
            get {
                if(Instance == null) {
                    return null;
                }
                return Instance.worldLogger;
            }
        }

        public static void PreLogin() {
            // Each participant's interface decides which data it gets; DailyRewardPath, for
            // example, implements the user interface and reads its keys in UserDataReceived.
            Account.Login.AddLoginParticipantUser(Stats);

            Account.Login.AddLoginParticipantUser(Achievements);

            Account.Login.AddLoginParticipantInventory(Currency);

            Account.Login.AddLoginParticipantUser(SignUp.DailyRewardPath);
            Account.Login.AddLoginParticipantUser(Account.LinkerFacebook);

            // GameDayClock is registered twice because it implements both the title and the user
            // interface. It needs gameDayHours from title data and its stored next game day from
            // user data before it can answer a check.
            Account.Login.AddLoginParticipantTitle(NextTimeChecker.GameDayClock);
            Account.Login.AddLoginParticipantUser(NextTimeChecker.GameDayClock);
            Account.Login.AddLoginParticipantUser(LimitedOffers);
            /*Logging*/
            Account.Login.AddLoginParticipantTitle(WorldLogger);
        }

        private void TriggerErrorPF() {
            if(PlayFabError != null) {
                PlayFabError();
            }
        }

        internal static void TriggerPlayFabError() {
            // Goes through the instance because the private TriggerErrorPF raises the event, so
            // callers need a Lantelin in the scene.
            Instance.TriggerErrorPF();
        }
    }
}
