// Stand-in for the PlayFab client SDK (legacy callback API): each call is handled by the in-process backend
// (PlayFab.StandIn.Backend) and its result or error arrives on a later frame, never inside the call.
using System;
using PlayFab.ClientModels;
using PlayFab.Internal;
using PlayFab.StandIn;

namespace PlayFab {
    public static class PlayFabSettings {
        /// <summary>
        /// None of the calls below read TitleId, so leaving it unset makes nothing fail here,
        /// unlike the SDK, whose login calls refuse to run until a title id is set.
        /// </summary>
        public static string TitleId;
    }

    public enum PlayFabErrorCode {
        InvalidParams, NotAuthenticated, AccountNotFound, AccountBanned, InvalidFacebookToken, NameNotAvailable,
        InvalidVirtualCurrency, InsufficientFunds, ItemNotFound, NoRemainingUses, SharedGroupIdInUse,
        InvalidSharedGroupId, CloudScriptNotFound, ServiceUnavailable
    }

    public class PlayFabError {
        public int HttpCode;
        public PlayFabErrorCode Error;
        public string ErrorMessage;
    }

    public static class PlayFabClientAPI {
        /// <summary>
        /// customData, TitleId and the OS and device-model fields are ignored; only the device id
        /// and whether CreateAccount is exactly true reach the backend, so a null CreateAccount
        /// counts as false.
        /// </summary>
        public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.LoginWithDevice(request.AndroidDeviceId, request.CreateAccount == true), resultCallback, errorCallback);
        }

        public static void LoginWithIOSDeviceID(LoginWithIOSDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.LoginWithDevice(request.DeviceId, request.CreateAccount == true), resultCallback, errorCallback);
        }

        public static void LoginWithFacebook(LoginWithFacebookRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.LoginWithFacebook(request.AccessToken, request.CreateAccount == true), resultCallback, errorCallback);
        }

        public static void GetAccountInfo(GetAccountInfoRequest request, Action<GetAccountInfoResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetAccountInfo(request), resultCallback, errorCallback);
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.UpdateUserTitleDisplayName(request), resultCallback, errorCallback);
        }

        public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetTitleData(request), resultCallback, errorCallback);
        }

        public static void GetTitleNews(GetTitleNewsRequest request, Action<GetTitleNewsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetTitleNews(request), resultCallback, errorCallback);
        }

        public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetUserData(request), resultCallback, errorCallback);
        }

        public static void GetUserReadOnlyData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetUserReadOnlyData(request), resultCallback, errorCallback);
        }

        public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.UpdateUserData(request), resultCallback, errorCallback);
        }

        public static void GetUserStatistics(GetUserStatisticsRequest request, Action<GetUserStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetUserStatistics(), resultCallback, errorCallback);
        }

        public static void UpdateUserStatistics(UpdateUserStatisticsRequest request, Action<UpdateUserStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.UpdateUserStatistics(request), resultCallback, errorCallback);
        }

        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetLeaderboard(request), resultCallback, errorCallback);
        }

        public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetUserInventory(), resultCallback, errorCallback);
        }

        public static void AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.ModifyCurrency(Backend.Me(), request.VirtualCurrency, request.Amount, false), resultCallback, errorCallback);
        }

        public static void SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.ModifyCurrency(Backend.Me(), request.VirtualCurrency, request.Amount, true), resultCallback, errorCallback);
        }

        public static void ConsumeItem(ConsumeItemRequest request, Action<ConsumeItemResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.ConsumeItem(request), resultCallback, errorCallback);
        }

        public static void CreateSharedGroup(CreateSharedGroupRequest request, Action<CreateSharedGroupResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.CreateSharedGroup(request), resultCallback, errorCallback);
        }

        public static void GetSharedGroupData(GetSharedGroupDataRequest request, Action<GetSharedGroupDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetSharedGroupData(request), resultCallback, errorCallback);
        }

        public static void GetCloudScriptUrl(GetCloudScriptUrlRequest request, Action<GetCloudScriptUrlResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.GetCloudScriptUrl(request), resultCallback, errorCallback);
        }

        public static void RunCloudScript(RunCloudScriptRequest request, Action<RunCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null) {
            PlayFabHttp.Send(() => Backend.RunCloudScript(request), resultCallback, errorCallback);
        }
    }
}

namespace PlayFab.Json {
    // Stand-in for the SDK's JSON wrapper: hands on to Newtonsoft.Json.
    public static class JsonConvert {
        public static T DeserializeObject<T>(string json) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }
    }
}

namespace PlayFab.Internal {
    // Stand-in for the SDK's transport: the backend handles the request now (none while Backend.Offline), the
    // answer arrives on the next frame.
    public static class PlayFabHttp {
        public static void Send<TResult>(Func<TResult> handle, Action<TResult> resultCallback, Action<PlayFabError> errorCallback) {
            TResult result = default(TResult);
            PlayFabError error = null;
            try {
                // The handler runs here, inside the call, so the backend has already changed when
                // Send returns and only the callback waits for the next Frame; the SDK instead
                // sends the request over the network and changes nothing before the reply.
                if (Backend.Offline) throw new BackendException(PlayFabErrorCode.ServiceUnavailable, "The server can not be reached");
                result = handle();
            } catch (BackendException e) {
                // Only a BackendException turns into a PlayFabError. HttpCode comes from the code
                // alone: 401 for NotAuthenticated and 400 for every other code, including the
                // offline ServiceUnavailable. The real service answers with its own HTTP status.
                error = new PlayFabError { Error = e.Code, ErrorMessage = e.Message, HttpCode = e.Code == PlayFabErrorCode.NotAuthenticated ? 401 : 400 };
            }
            UnityEngine.Headless.Later(() => {
                if (error == null) {
                    if (resultCallback != null) resultCallback(result);
                } else if (errorCallback != null) {
                    errorCallback(error);
                }
            });
        }
    }
}
