/*
 * Runs the PlayFab sign-in and the checks that must all report before the login counts as done.
 * Login initializes the Facebook SDK when needed, then signs in with the Facebook token or a
 * stored device ID. On success it clears four pass flags and sends the cloud script, behaviour,
 * title data, user data and inventory requests without waiting for each other, handing each result
 * to the registered participants. Each check's callback sets one flag and calls
 * TryPassGate_LoginSuccessful, which raises OnLoginSuccessEvent once all four are set. A delayed
 * validation follows, is repeated on every resume, and its result goes to queued callers.
 */
using System;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using Facebook;
using Facebook.Unity;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

namespace BrivaVia
{
    public class PlayFabLogin : MonoBehaviour
    {
        // =================
        //       VARIABLES
        // =================

        //---Login data---
        private float progress;

        /// <summary>
        /// PreLogin registers these three and subscribes to their events, so all three must be
        /// assigned before Login is first called.
        /// </summary>
        public VersionDetection versionDetection;
        public MultipleLoginDetection multipleLoginDetection;
        public SoftBanDetection softBanDetection;

        //---Player Behaviour---
        private BehaviouralMonitor behaviouralMonitor;

        //---Login---
        private bool initialized = false;

        /// <summary>
        /// These are the four gate flags. Each is set only by its own check's callbacks, and all
        /// must be true before OnLoginSuccessEvent fires. OnLoginSuccess clears them at the start
        /// of every sign-in.
        /// </summary>
        private bool playerBehaviourPassed = false;
        private bool versionCheckPassed = false;
        private bool multipleLoginPassed = false;
        private bool softBanPassed = false;
        /// <summary>
        /// Collects each check's outcome. It is a struct, so OnLoginSuccessEvent receives a copy
        /// taken at that moment.
        /// </summary>
        private LOGIN_STAUS loginStatus = new LOGIN_STAUS();

        //---Validation---
        public float loginValidationDelay = 5f;
        /// <summary>
        /// loginValidated tells whether a result has arrived since the last ValidateLogin.
        /// loginValid holds that result, and it also decides whether OnApplicationQuit logs the
        /// player out.
        /// </summary>
        private bool loginValidated = false;
        private bool loginValid = false;

        //---Login Participants---
        private List<IPlayFabLoginParticipantTitle> loginParticipantsTitle = new List<IPlayFabLoginParticipantTitle>();

        /// <summary>
        /// Participants are called in list order. PreLogin appends the built-in checks, and other
        /// components may add or remove entries through the public methods.
        /// </summary>
        private List<IPlayFabLoginParticipantUser> loginParticipantsUser = new List<IPlayFabLoginParticipantUser>();
        private List<IPlayFabLoginParticipantServerTime> loginParticipantsServerTime = new List<IPlayFabLoginParticipantServerTime>();
        private List<IPlayFabLoginParticipantInventory> loginParticipantsInventory = new List<IPlayFabLoginParticipantInventory>();
        /// <summary>
        /// Holds the callbacks queued by CallAfterLoginValidated while no result exists. It is
        /// emptied after each result is delivered.
        /// </summary>
        private List<Action<bool>> validatedLoginActions = new List<Action<bool>>(); 

        //---Events---
        public event Action<LOGIN_STAUS> OnLoginSuccessEvent;

        /// <summary>
        /// OnLoginFailEvent carries a message. It can fire more than once in one attempt, because
        /// the loads run independently and each failure reports on its own.
        /// </summary>
        public event Action<string> OnLoginFailEvent;
        public event Action<string> OnAccountBannedEvent;
        public event Action<float> OnLoginProgressChangedEvent;

        //App pausing
        private bool initialOnAppPause = true;

        //==========================
        //        PROGRESS
        //==========================
        private void TriggerProgress(float progress)
        {
            // Progress only moves forward. With progress at 0.66, a later call with 0.33 is
            // ignored, so callbacks that arrive late cannot pull the bar back. The first call with
            // 0 raises no event because the field already starts at 0.
            if (this.progress < progress)
            {
                this.progress = progress;
                if (OnLoginProgressChangedEvent != null)
                    OnLoginProgressChangedEvent(this.progress);
            }
        }

        //==========================
        //      PLAYER BEHAVIOUR
        //==========================

        public BehaviouralMonitor BehaviouralMonitor
        {
            get
            {
                // Falls back to BehaviouralMonitor.AlwaysFine() when nothing was assigned, so
                // HookMonitor always has a monitor to subscribe to.
                if (behaviouralMonitor == null)
                {
                    behaviouralMonitor = BehaviouralMonitor.AlwaysFine();
                }

                return behaviouralMonitor;
            }
            set
            {
                // Null is replaced here too, so the getter's lazy default only covers a monitor
                // that was never assigned.
                if (value == null)
                {
                    behaviouralMonitor = BehaviouralMonitor.AlwaysFine();
                }
                else
                {
                    behaviouralMonitor = value;
                }
            }
        }

        private string UniqueID
        {
            get
            {
                string id;
                // The device identifier is stored in PlayerPrefs on first use and reused
                // afterwards. The login ID therefore stays the same even if
                // SystemInfo.deviceUniqueIdentifier later returns another value.
                if (PlayerPrefs.HasKey("UniqueID"))
                {
                    id = PlayerPrefs.GetString("UniqueID");
                }
                else
                {
                    id = SystemInfo.deviceUniqueIdentifier;
                    PlayerPrefs.SetString("UniqueID", id);
                    PlayerPrefs.Save();
                }

                return id;
            }
        }
        // =================================================
        //                  LOGIN PARTICIPANTS
        // =================================================

        private void PreLogin()
        {
            // The body runs once per component. Later Login calls skip it, so participants are not
            // added twice and events are not subscribed twice, which would double every gate
            // callback.
            if (!initialized)
            {
                initialized = true;

                AddLoginParticipantTitle(versionDetection);

                AddLoginParticipantUser(multipleLoginDetection);
                // The same detector is both a user-data and a server-time participant, so it
                // receives both results.
                AddLoginParticipantServerTime(multipleLoginDetection);

                AddLoginParticipantUser(softBanDetection);

                //------------

                Lantelin.PreLogin();

                //------------

                versionDetection.OnVersionPassed += VersionPassed;
                versionDetection.OnVersionFailed += VersionFailed;

                multipleLoginDetection.OnMultipleLoginPassed += MultipleLoginPassed;
                multipleLoginDetection.OnMultipleLoginDetected += MultipleLoginDetected;

                softBanDetection.SoftBannedEvent += SoftBanned;
            }
        }

        public void AddLoginParticipantTitle(IPlayFabLoginParticipantTitle participant)
        {
            // Duplicates are allowed: a participant added twice is called twice, and each Remove
            // drops only the first occurrence.
            loginParticipantsTitle.Add(participant);
        }

        public void RemoveLoginParticipantTitle(IPlayFabLoginParticipantTitle participant)
        {
            loginParticipantsTitle.Remove(participant);
        }

        public void AddLoginParticipantUser(IPlayFabLoginParticipantUser participant)
        {
            loginParticipantsUser.Add(participant);
        }

        public void RemoveLoginParticipantUser(IPlayFabLoginParticipantUser participant)
        {
            loginParticipantsUser.Remove(participant);
        }

        public void AddLoginParticipantServerTime(IPlayFabLoginParticipantServerTime participant)
        {
            loginParticipantsServerTime.Add(participant);
        }

        public void RemoveLoginParticipantServerTime(IPlayFabLoginParticipantServerTime participant)
        {
            loginParticipantsServerTime.Remove(participant);
        }

        public void AddLoginParticipantInventory(IPlayFabLoginParticipantInventory participant)
        {
            loginParticipantsInventory.Add(participant);
        }

        public void RemoveLoginParticipantInventory(IPlayFabLoginParticipantInventory participant)
        {
            loginParticipantsInventory.Remove(participant);
        }
        // =================================================
        //                     LOGIN
        // =================================================
        public void Login()
        {
            // Login runs for a fresh attempt and again after an invalid Facebook token. FB.Init
            // finishes asynchronously, so the choice of login path waits for InitDoneFB.
            TriggerProgress(0f);

            PreLogin();

            Debug.Log("Lantelin.Login - FB initialized: " + FB.IsInitialized);

            if (!FB.IsInitialized)
                FB.Init(InitDoneFB);
            else
                LoginChoice();
        }

        private void InitDoneFB()
        {
            // Waits one second before choosing the login path. Invoke finds the method by its name
            // string, so renaming LoginChoice stops this call without any compile error.
            Invoke("LoginChoice", 1f);
        }

        private void LoginChoice()
        {
            Debug.Log("Lantelin.Login - LoginChoice() - PF login with fb = FB.IsLoggedIn: " + FB.IsLoggedIn);
            // An active Facebook session selects the Facebook login, which never creates accounts.
            // Otherwise the device login runs, which creates an account on first use.
            if (FB.IsLoggedIn)
                Login_Facebook();
            else
                LoginDevice();
        }

        private void LoginDevice()
        {
            // Every device login goes through the Android device-ID request.
            Login_Android();
        }

        private void Login_iOS()
        {
            PlayFabClientAPI.LoginWithIOSDeviceID(new LoginWithIOSDeviceIDRequest()
            {
                TitleId = PlayFabSettings.TitleId,
                CreateAccount = true,
                DeviceId = UniqueID,
                OS = SystemInfo.operatingSystem,
                DeviceModel = SystemInfo.deviceModel
            }, OnLoginSuccess, OnLoginError);
        }

        private void Login_Android()
        {
            // With CreateAccount true, the first login from a device creates a PlayFab account
            // tied to UniqueID.
            PlayFabClientAPI.LoginWithAndroidDeviceID(new LoginWithAndroidDeviceIDRequest()
            {
                TitleId = PlayFabSettings.TitleId,
                CreateAccount = true,
                AndroidDeviceId = UniqueID,
                OS = SystemInfo.operatingSystem,
                AndroidDevice = SystemInfo.deviceModel
            }, OnLoginSuccess, OnLoginError);
        }

        private void Login_Editor()
        {
            Login_Android();
        }

        private void Login_Facebook()
        {
            // AccessToken.CurrentAccessToken is read without a null check. This path is reached
            // only when FB.IsLoggedIn was true. Because CreateAccount is false, a Facebook ID with
            // no linked account fails with AccountNotFound, which OnLoginError answers with a
            // device login.
            PlayFabClientAPI.LoginWithFacebook(new LoginWithFacebookRequest()
            {
                AccessToken = AccessToken.CurrentAccessToken.TokenString,
                TitleId = PlayFabSettings.TitleId,
                CreateAccount = false
            }, OnLoginSuccess, OnLoginError);
        }

        private void OnLoginSuccess(LoginResult result)
        {
            Debug.Log(String.Format("PlayFabLogin - Login successful. ID: {0}, New: {1}", result.PlayFabId, result.NewlyCreated));
            TriggerProgress(0.33f);

            // The flags are cleared before any request goes out, so only results from this attempt
            // can open the gate. The multiple-login detector is reset at the same point.
            versionCheckPassed = false;
            multipleLoginPassed = false;
            multipleLoginDetection.Reset();
            softBanPassed = false;
            playerBehaviourPassed = false;

            // These requests run side by side, and their callbacks can arrive in any order. Only
            // server time waits, because LoadServerTime is called from the cloud script success
            // callback.
            InitCloudScript(); //unlock Cloud scripting capabilities
            CheckPlayerBehaviour(); //load config from PlayFab for player behaviour detection
            LoadTitleData();
            LoadUserData();

            LoadInventory();
        }

        private void OnLoginError(PlayFabError error)
        {
            Debug.Log(String.Format("PlayFabLogin - Login failed. Error: {0}, ErrorMessage: {1}", error.Error, error.ErrorMessage));
            // AccountNotFound falls back to device login, and AccountBanned passes the server
            // message to OnAccountBannedEvent. An invalid Facebook token logs out of Facebook and
            // restarts Login, which then takes the device path. Any other error raises
            // OnLoginFailEvent.
            if (error.Error == PlayFabErrorCode.AccountNotFound)
                LoginDevice();
            else if (error.Error == PlayFabErrorCode.AccountBanned)
            {
                if (OnAccountBannedEvent != null)
                    OnAccountBannedEvent(error.ErrorMessage);
            }
            else if (error.Error == PlayFabErrorCode.InvalidFacebookToken)
            {
                Debug.Log("PlayFabLogin - Invalid Focebook Token. FB.Logout() and trying new Login()!");
                FB.LogOut();
                Login();
            }
            else
            {
                if (OnLoginFailEvent != null)
                    OnLoginFailEvent("PlayFabLogin - Can not log in PlayFab. Error: " + error.ErrorMessage);
            }
        }

        // =================================================
        //                  LOAD CLOUD SCRIPT
        // =================================================

        private void InitCloudScript()
        {
            // Success here is the only route to the 0.66 progress step and to LoadServerTime. A
            // failure ends that branch with OnLoginFailEvent.
            PlayFabClientAPI.GetCloudScriptUrl(new GetCloudScriptUrlRequest()
            {
                Version = 1,
                Testing = false
            }, GetCloudScriptUrlSuccess, GetCloudScriptUrlFail);
        }

        void GetCloudScriptUrlSuccess(GetCloudScriptUrlResult result)
        {
            Debug.Log("PlayFabLogin - CloudScript initialized");
            TriggerProgress(0.66f);
            LoadServerTime();
        }

        void GetCloudScriptUrlFail(PlayFabError error)
        {
            Debug.Log("PlayFabLogin - CloudScript initialization failed. Error: " + error.ErrorMessage);

            if (OnLoginFailEvent != null)
                OnLoginFailEvent("PlayFabLogin - CloudScript initialization failed. Error: " + error.ErrorMessage);
        }

        // =================================================
        //                  CHECK PLAYER BEHAVIOUR
        // =================================================

        private void HookMonitor()
        {
            // Subscribing before CheckPlayerBehaviour starts means a result reported during that
            // call is still caught. Every handler unhooks all four events, so the monitor answers
            // this check only once.
            BehaviouralMonitor.PlayerFineEvent += PlayerBehaviourFine;
            BehaviouralMonitor.PlayerSuspiciousEvent += PlayerBehaviourSuspicious;
            BehaviouralMonitor.PlayerCheaterEvent += PlayerBehaviourCheater;
            BehaviouralMonitor.CheckFailedEvent += PlayerBehaviourCheckFailed;
        }

        private void UnhookMonitor()
        {
            BehaviouralMonitor.PlayerFineEvent -= PlayerBehaviourFine;
            BehaviouralMonitor.PlayerSuspiciousEvent -= PlayerBehaviourSuspicious;
            BehaviouralMonitor.PlayerCheaterEvent -= PlayerBehaviourCheater;
            BehaviouralMonitor.CheckFailedEvent -= PlayerBehaviourCheckFailed;
        }

        private void CheckPlayerBehaviour()
        {
            HookMonitor();
            BehaviouralMonitor.CheckPlayerBehaviour();
        }

        private void PlayerBehaviourFine()
        {
            Debug.Log("PlayFabLogin - Player Behaviour is Fine!");
            UnhookMonitor();
            // Fine, Suspicious and Cheater all pass the behaviour gate. Only the recorded
            // BEHAVIOUR differs, and OnLoginSuccessEvent listeners act on it.
            loginStatus.BEHAVIOUR = LOGIN_STAUS.PLAYER_BEHAVIOUR.FINE;
            playerBehaviourPassed = true;
            TryPassGate_LoginSuccessful();
        }

        private void PlayerBehaviourSuspicious()
        {
            Debug.Log("PlayFabLogin - Player Behaviour is Suspicious!");
            UnhookMonitor();
            loginStatus.BEHAVIOUR = LOGIN_STAUS.PLAYER_BEHAVIOUR.SUSPICIOUS;
            playerBehaviourPassed = true;
            TryPassGate_LoginSuccessful();
        }

        private void PlayerBehaviourCheater()
        {
            Debug.Log("PlayFabLogin - Player Behaviour is Cheater!");
            UnhookMonitor();
            loginStatus.BEHAVIOUR = LOGIN_STAUS.PLAYER_BEHAVIOUR.CHEATER;
            playerBehaviourPassed = true;
            TryPassGate_LoginSuccessful();
        }

        /// <summary>
        /// A failed check never sets playerBehaviourPassed, so the gate stays closed and
        /// OnLoginFailEvent is the only report.
        /// </summary>
        private void PlayerBehaviourCheckFailed(string error)
        {
            Debug.Log("PlayFabLogin - Player behaviour check failed. Error: " + error);
            UnhookMonitor();
            if (OnLoginFailEvent != null)
                OnLoginFailEvent("PlayFabLogin - Player behaviour check failed. Error: " + error);
        }
        // =================================================
        //                  LOAD TITLE DATA
        // =================================================

        private void LoadTitleData()
        {
            //We have to load all TitleData keys that are used by login participants
            GetTitleDataRequest request = new GetTitleDataRequest();
            request.Keys = new List<string>();
            // Keys from all title participants are merged into one request, so each participant
            // must list every key it later reads from the result.
            foreach (IPlayFabLoginParticipantTitle participant in loginParticipantsTitle)
            {
                request.Keys.AddRange(participant.GetTitleDataKeys());
            }
            PlayFabClientAPI.GetTitleData(request, TitleDataReceived, TitleDataFailed);
        }

        private void TitleDataReceived(GetTitleDataResult result)
        {
            // Every title participant receives the whole result, not only its own keys. No
            // progress step is tied to this load.
            foreach (IPlayFabLoginParticipantTitle participant in loginParticipantsTitle)
            {
                participant.TitleDataReceived(result);
            }
        }

        void TitleDataFailed(PlayFabError error)
        {
            Debug.Log("PlayFabLogin - TitleDataFailed - Error: " + error.Error + ", message: " + error.ErrorMessage + ", code: " + error.HttpCode);
            if (OnLoginFailEvent != null)
                OnLoginFailEvent("PlayFabLogin - TitleDataFailed - Error: " + error.Error + ", message: " + error.ErrorMessage + ", code: " + error.HttpCode);
        }

        // =================================================
        //                  LOAD USER DATA
        // =================================================

        private void LoadUserData()
        {
            //We have to load all UserData because players do not have read permission for private UserData values
            GetUserDataRequest request = new GetUserDataRequest();
            PlayFabClientAPI.GetUserData(request, UserDataReceived, UserDataFailed);
        }

        private void UserDataReceived(GetUserDataResult result)
        {
            // Every user participant gets the same result. SoftBanDetection reacts by starting its
            // own read-only request, so the soft-ban gate waits on that second call as well.
            foreach (IPlayFabLoginParticipantUser participant in loginParticipantsUser)
            {
                participant.UserDataReceived(result);
            }
        }

        private void UserDataFailed(PlayFabError error)
        {
            Debug.Log("PlayFabLogin - UserDataFailed - Error: " + error.Error + ", message: " + error.ErrorMessage + ", code: " + error.HttpCode);
            if (OnLoginFailEvent != null)
                OnLoginFailEvent("PlayFabLogin - UserDataFailed - Error: " + error.Error + ", message: " + error.ErrorMessage + ", code: " + error.HttpCode);
        }

        // =================================================
        //                  LOAD INVENTORY
        // =================================================

        private void LoadInventory()
        {
            GetUserInventoryRequest request = new GetUserInventoryRequest();
            PlayFabClientAPI.GetUserInventory(request, GetUserInventorySuccess, GetUserInventoryFail);
        }

        private void GetUserInventorySuccess(GetUserInventoryResult result)
        {
            // Only components that called AddLoginParticipantInventory receive the inventory.
            // PreLogin registers none here.
            foreach (IPlayFabLoginParticipantInventory participant in loginParticipantsInventory)
                participant.InventoryReceived(result);
        }

        private void GetUserInventoryFail(PlayFabError error)
        {
            Debug.Log("PlayerBehaviourMonitor - GetUserInventoryFail - Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + ", code: " + error.HttpCode);
            if (OnLoginFailEvent != null)
                OnLoginFailEvent("PlayerBehaviourMonitor - GetUserInventoryFail - Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + ", code: " + error.HttpCode);
        }

        // =================================================
        //                  LOAD SERVER TIME
        // =================================================

        private void LoadServerTime()
        {
            Lantelin.ServerTime.GetServerTime(OnServerTime);
        }

        private void OnServerTime(DateTime? serverTime)
        {
            // A missing time fails the login. With a value, progress reaches 0.95 and every
            // server-time participant, including multipleLoginDetection, receives the time.
            if (serverTime.HasValue)
            {
                TriggerProgress(0.95f);
                foreach (IPlayFabLoginParticipantServerTime participant in loginParticipantsServerTime)
                {
                    participant.ServerTimeReceived((DateTime)serverTime);
                }
            }
            else
            {
                Debug.Log("PlayFabLogin - OnServerTime - Can not acquire ServerTime");
                if (OnLoginFailEvent != null)
                    OnLoginFailEvent("PlayFabLogin - OnServerTime - Can not acquire ServerTime");
            }
        }

        // =================================================
        //                  PASS GATE
        // =================================================

        private void VersionPassed()
        {
            loginStatus.VERSION_OK = true;
            versionCheckPassed = true;
            TryPassGate_LoginSuccessful();
        }

        private void VersionFailed()
        {
            Debug.Log("PlayFabLogin - Old version detected!");
            // Both version outcomes pass the gate. VERSION_OK records which one happened, and
            // listeners of OnLoginSuccessEvent decide what to do with it.
            loginStatus.VERSION_OK = false;
            versionCheckPassed = true;
            TryPassGate_LoginSuccessful();
        }

        private void MultipleLoginPassed()
        {
            loginStatus.MULTIPLE_LOGIN_DETECTION_OK = true;
            multipleLoginPassed = true;
            TryPassGate_LoginSuccessful();
        }

        private void MultipleLoginDetected()
        {
            Debug.Log("PlayFabLogin - Multiple logins detected!");
            loginStatus.MULTIPLE_LOGIN_DETECTION_OK = false;
            // A detected multiple login still opens the gate but records false.
            // TryPassGate_LoginSuccessful then skips MarkPlayerAsLoggedIn and validation.
            multipleLoginPassed = true;
            TryPassGate_LoginSuccessful();
        }

        private void SoftBanned(bool softBanned)
        {
            // Either answer sets softBanPassed, and SOFT_BANNED records which one arrived.
            if (softBanned)
            {
                Debug.Log("PlayFabLogin - SoftBanned!");
                loginStatus.SOFT_BANNED = true;
                softBanPassed = true;
                TryPassGate_LoginSuccessful();
            }
            else
            {
                loginStatus.SOFT_BANNED = false;
                softBanPassed = true;
                TryPassGate_LoginSuccessful();
            }
        }

        private void TryPassGate_LoginSuccessful()
        {
            Debug.Log("PlayFabLogin - TryPassGate() - multipleLoginPassed: " + multipleLoginPassed + ", versionCheckPassed: " + versionCheckPassed + ", playerBehaviourPassed: " + playerBehaviourPassed + ", softBanPassed: " + softBanPassed);
            // This runs after every check. Example: the version and soft-ban results arrive and
            // each call returns quietly. The behaviour result arrives and the gate still waits.
            // The multiple-login result completes the set, so progress hits 1 and the success
            // event fires.
            if (multipleLoginPassed && versionCheckPassed && playerBehaviourPassed && softBanPassed)
            {
                TriggerProgress(1f);
                // Only a login without multiple-login detection is marked as logged in and
                // validated. Otherwise loginValidated stays false, and CallAfterLoginValidated
                // callers stay queued.
                if (loginStatus.MULTIPLE_LOGIN_DETECTION_OK)
                {
                    multipleLoginDetection.MarkPlayerAsLoggedIn(false);
                    ValidateLogin();
                }
                if (OnLoginSuccessEvent != null)
                    OnLoginSuccessEvent(loginStatus);
            }
        }

        // =================================================
        //                   VALIDATE LOGIN
        // =================================================

        private void ValidateLogin()
        {
            // Clearing both flags first makes CallAfterLoginValidated queue callers until the new
            // result arrives, and makes OnApplicationQuit skip logout during that window.
            loginValidated = false;
            loginValid = false;

            Debug.Log("Lantelin.Login - ValidateLogin() - Starting login validation");

            // Runs after loginValidationDelay seconds, 5 by default, looked up by method name.
            // Each call schedules its own run, and each result is delivered to whatever is queued
            // at that time.
            Invoke("ValidateLoginDelayed", loginValidationDelay);
        }

        private void ValidateLoginDelayed()
        {
            Debug.Log("Lantelin.Login - ValidateLoginCoroutine() - Wait is over. Let's validate login now.");
            multipleLoginDetection.ValidateLogin(LoginValidated);
        }

        private void LoginValidated(bool isLoginValid)
        {
            loginValid = isLoginValid;
            // The flag is set before the loop, so a callback that calls CallAfterLoginValidated
            // again runs at once instead of being added to the list being enumerated.
            loginValidated = true;
            Debug.Log("Lantelin.Login - LoginValidated() - Login validated. LoginValid:" + loginValid);

            foreach (Action<bool> action in validatedLoginActions)
                action(loginValid);

            validatedLoginActions.Clear();
        }

        public void CallAfterLoginValidated(Action<bool> OnLoginValidatedAction)
        {
            // When a result already exists the action runs now with the stored value. Otherwise it
            // waits in the queue for LoginValidated.
            if (loginValidated)
            {
                Debug.Log("Lantelin.Login - CallAfterLoginValidated() - Login already validated. LoginValid:" + loginValid);
                OnLoginValidatedAction(loginValid);
            }
            else
            {
                Debug.Log("Lantelin.Login - CallAfterLoginValidated() - Validation in progress. Results coming in a moment.");
                validatedLoginActions.Add(OnLoginValidatedAction);
            }
        }

        // =================================================
        //                   UPDATE LOOP
        // =================================================

        void Update()
        {
            // Input.GetKey is true on every frame while Escape is held, and Quit is called on the
            // first such frame. On Android the back button is reported as Escape.
            if (Input.GetKey(KeyCode.Escape))
            {
                Debug.Log("Lantelin.Login - Update - Key 'Escape' detected. Quitting app");
                Application.Quit();
            }
        }

        void OnApplicationPause(bool pauseStatus)
        {
            // The first unpause is treated as app start and skipped. Every later resume runs
            // validation again and quits the app if it fails.
            if (pauseStatus)
            {
                Debug.Log("Lantelin.Login - OnApplicationPause - Application paused");
            }
            else if (initialOnAppPause)
            {
                Debug.Log("Lantelin.Login - OnApplicationPause - Application just started. 'initialOnAppPause' set as false now");
                initialOnAppPause = false;
            }
            else
            {
                Debug.Log("Lantelin.Login - OnApplicationPause - Application resumed. Re-validating login");
                // ValidateLogin runs first so that loginValidated is already false here.
                // CallAfterLoginValidated therefore queues LoginRevalidated for the fresh result
                // rather than running it with the old one.
                ValidateLogin();
                CallAfterLoginValidated(LoginRevalidated);
            }
        }

        private void LoginRevalidated(bool isLoginValid)
        {
            if (isLoginValid)
            {
                Debug.Log("Lantelin.Login - LoginRevalidated - Login is valid");
            }
            else
            {
                Debug.Log("Lantelin.Login - LoginRevalidated - Login is NOT valid. Quitting app.");
                Application.Quit();
            }
        }

        // =================================================
        //                   APPLICATION QUIT
        // =================================================

        void OnApplicationQuit()
        {
            // Logs the player out only when the latest validation succeeded. While a validation is
            // pending, loginValid has been cleared and nothing is sent.
            if (loginValid)
            {
                Debug.Log("Lantelin.Login - OnApplicationQuit - Login is valid - Logging player out");
                multipleLoginDetection.MarkPlayerAsLoggedOut();
            }
            else
            {
                Debug.Log("Lantelin.Login - OnApplicationQuit - Login is not valid");
            }
        }
    }

    /// <summary>
    /// Holds the outcome of the login checks handed to OnLoginSuccessEvent. BEHAVIOUR reads FINE,
    /// the first enum value, until it is set.
    /// </summary>
    public struct LOGIN_STAUS
    {
        public enum PLAYER_BEHAVIOUR { FINE, SUSPICIOUS, CHEATER }

        public bool VERSION_OK { get; set; }

        public bool MULTIPLE_LOGIN_DETECTION_OK { get; set; }

        public PLAYER_BEHAVIOUR BEHAVIOUR { get; set; }

        public bool SOFT_BANNED { get; set; }
    }
}
