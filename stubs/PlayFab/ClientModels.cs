// Stand-in for the PlayFab client SDK's PlayFab.ClientModels (legacy API): the requests and results the game sends and reads.
using System;
using System.Collections.Generic;

namespace PlayFab.ClientModels {
    public enum UserDataPermission { Private, Public }

    public class UserDataRecord { public string Value; }
    public class UserTitleInfo { public string DisplayName; }
    /// <summary>
    /// Holds only PlayFabId and TitleInfo, whereas the SDK's UserAccountInfo also carries the
    /// username, the creation time and linked-account details, which this stub leaves out.
    /// </summary>
    public class UserAccountInfo { public string PlayFabId; public UserTitleInfo TitleInfo; }
    public class TitleNewsItem { public DateTime Timestamp; public string Title; public string Body; }
    public class ItemInstance { public string ItemId; public string ItemInstanceId; public string ItemClass; public int? RemainingUses; }
    public class PlayerLeaderboardEntry { public string PlayFabId; public string DisplayName; public int StatValue; public int Position; }

    public class LoginWithAndroidDeviceIDRequest { public string TitleId; public bool? CreateAccount; public string AndroidDeviceId; public string OS; public string AndroidDevice; }
    public class LoginWithIOSDeviceIDRequest { public string TitleId; public bool? CreateAccount; public string DeviceId; public string OS; public string DeviceModel; }
    public class LoginWithFacebookRequest { public string TitleId; public string AccessToken; public bool? CreateAccount; }
    /// <summary>
    /// Only PlayFabId and NewlyCreated are kept, whereas the SDK's LoginResult also returns a
    /// SessionTicket and the last login time, which nothing here supplies.
    /// </summary>
    public class LoginResult { public string PlayFabId; public bool NewlyCreated; }

    public class GetAccountInfoRequest { public string PlayFabId; }
    public class GetAccountInfoResult { public UserAccountInfo AccountInfo; }
    public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
    public class UpdateUserTitleDisplayNameResult { public string DisplayName; }

    public class GetTitleDataRequest { public List<string> Keys; }
    public class GetTitleDataResult { public Dictionary<string, string> Data; }
    public class GetTitleNewsRequest { public int? Count; }
    public class GetTitleNewsResult { public List<TitleNewsItem> News; }

    public class GetUserDataRequest { public string PlayFabId; public List<string> Keys; }
    public class GetUserDataResult { public Dictionary<string, UserDataRecord> Data; }
    public class UpdateUserDataRequest { public Dictionary<string, string> Data; public UserDataPermission? Permission; }
    public class UpdateUserDataResult { }

    public class GetUserStatisticsRequest { }
    public class GetUserStatisticsResult { public Dictionary<string, int> UserStatistics; }
    public class UpdateUserStatisticsRequest { public Dictionary<string, int> UserStatistics; }
    public class UpdateUserStatisticsResult { }
    public class GetLeaderboardRequest { public string StatisticName; public int StartPosition; public int? MaxResultsCount; }
    public class GetLeaderboardResult { public List<PlayerLeaderboardEntry> Leaderboard; }

    public class GetUserInventoryRequest { }
    public class GetUserInventoryResult { public List<ItemInstance> Inventory; public Dictionary<string, int> VirtualCurrency; }
    public class AddUserVirtualCurrencyRequest { public string VirtualCurrency; public int Amount; }
    public class SubtractUserVirtualCurrencyRequest { public string VirtualCurrency; public int Amount; }
    /// <summary>
    /// The SDK's result also names the PlayFabId and the VirtualCurrency code, but this stub keeps
    /// only the two amounts.
    /// </summary>
    public class ModifyUserVirtualCurrencyResult { public int Balance; public int BalanceChange; }
    public class ConsumeItemRequest { public string ItemInstanceId; public int ConsumeCount; }
    public class ConsumeItemResult { public string ItemInstanceId; public int RemainingUses; }

    public class CreateSharedGroupRequest { public string SharedGroupId; }
    public class CreateSharedGroupResult { public string SharedGroupId; }
    public class GetSharedGroupDataRequest { public string SharedGroupId; public List<string> Keys; public bool? GetMembers; }
    public class GetSharedGroupDataResult { public List<string> Members; }

    public class GetCloudScriptUrlRequest { public int? Version; public bool? Testing; }
    public class GetCloudScriptUrlResult { public string Url; }
    public class RunCloudScriptRequest { public string ActionId; public object Params; }
    public class RunCloudScriptResult { public object Results; public string ResultsEncoded; }
}
