// Stand-in for the PlayFab service: an in-process game server holding accounts, player data, statistics,
// leaderboards, virtual currencies (with recharge), inventories, title data, news, shared groups and the title's
// cloud script actions. Its state is one JSON document, saved after each change to <PLAYFAB_STANDIN_DIR>/backend.json
// (else <program folder>/PlayFabStandIn); with no saved state it starts from Data/TitleConfig.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using PlayFab.ClientModels;
using static PlayFab.PlayFabErrorCode;

namespace PlayFab.StandIn {
    public class BackendException : Exception {
        public readonly PlayFabErrorCode Code;
        public BackendException(PlayFabErrorCode code, string message) : base(message) { Code = code; }
    }

    // The saved document; TitleConfig.json holds its title part (TitleData, Currencies, News, and
    // NewPlayerData: the user data a new account starts with, as a title's player-created rule gives it).
    class State {
        public Dictionary<string, string> TitleData = new Dictionary<string, string>();
        public Dictionary<string, string> NewPlayerData = new Dictionary<string, string>();
        public Dictionary<string, CurrencyConfig> Currencies = new Dictionary<string, CurrencyConfig>();
        public List<NewsItem> News = new List<NewsItem>();
        public Dictionary<string, Player> Players = new Dictionary<string, Player>();
        public Dictionary<string, List<string>> SharedGroups = new Dictionary<string, List<string>>();
    }

    class CurrencyConfig { public string Name; public int Initial; public int RechargeAmount; public int RechargeMinutes; public int RechargeMax; }
    class NewsItem { public string Title; public string Body; public DateTime? Timestamp; }
    class DataRecord { public string Value; public UserDataPermission Permission; public DateTime LastUpdated; }
    class Balance { public int Amount; public DateTime RechargedAt; }

    class Player {
        public string Id;
        public List<string> DeviceIds = new List<string>();
        public string FacebookToken;
        public bool Banned;
        public string DisplayName;
        public Dictionary<string, DataRecord> Data = new Dictionary<string, DataRecord>();
        public Dictionary<string, string> ReadOnlyData = new Dictionary<string, string>(); // written by the server alone
        public Dictionary<string, int> Statistics = new Dictionary<string, int>();
        public Dictionary<string, Balance> Currencies = new Dictionary<string, Balance>();
        public List<ItemInstance> Inventory = new List<ItemInstance>();
    }

    public static class Backend {
        static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings {
            Formatting = Formatting.Indented, Converters = { new StringEnumConverter() }, DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };
        static State state;
        static string file;
        static string session; // the player the in-process client is logged in as

        static Backend() {
            UnityEngine.Headless.WorldReset += () => { state = null; session = null; Offline = false; };
        }

        // ---- Settings and the test surface ----

        static double? clockOffsetHours;
        // Server clock offset from the machine's UTC clock: set here, else env PLAYFAB_STANDIN_CLOCK_OFFSET_HOURS.
        public static double ClockOffsetHours {
            get {
                double hours;
                if (clockOffsetHours.HasValue) return clockOffsetHours.Value;
                return double.TryParse(Environment.GetEnvironmentVariable("PLAYFAB_STANDIN_CLOCK_OFFSET_HOURS"), NumberStyles.Float, CultureInfo.InvariantCulture, out hours) ? hours : 0;
            }
            set { clockOffsetHours = value; }
        }

        /// <summary>
        /// Server time here is the machine's UTC clock shifted by ClockOffsetHours, and PlayFab's
        /// own clock has no such offset.
        /// </summary>
        public static DateTime Now { get { return DateTime.UtcNow.AddHours(ClockOffsetHours); } }

        public static string LoggedInPlayerId { get { return session; } }

        // The network is down: every client call fails with ServiceUnavailable and reaches no state.
        public static bool Offline;

        public static string CreatePlayer(string displayName) {
            Player p = NewPlayer();
            p.DisplayName = displayName;
            Save();
            return p.Id;
        }

        public static void SetBanned(string playFabId, bool banned) { Find(playFabId).Banned = banned; Save(); }

        public static void SetTitleData(string key, string value) {
            if (value == null) S.TitleData.Remove(key); else S.TitleData[key] = value;
            Save();
        }

        public static string GetUserData(string playFabId, string key) {
            DataRecord r;
            return Find(playFabId).Data.TryGetValue(key, out r) ? r.Value : null;
        }

        public static void SetUserData(string playFabId, string key, string value) {
            WriteData(Find(playFabId), new Dictionary<string, string> { { key, value } }, UserDataPermission.Public);
        }

        public static void SetUserReadOnlyData(string playFabId, string key, string value) { Find(playFabId).ReadOnlyData[key] = value; Save(); }

        public static int? GetStatistic(string playFabId, string name) {
            int v;
            return Find(playFabId).Statistics.TryGetValue(name, out v) ? v : (int?)null;
        }

        public static void SetStatistic(string playFabId, string name, int value) { Find(playFabId).Statistics[name] = value; Save(); }

        public static int GetBalance(string playFabId, string code) { return Wallet(Find(playFabId), code).Amount; }

        public static void SetBalance(string playFabId, string code, int amount) { Wallet(Find(playFabId), code).Amount = amount; Save(); }

        public static string GiveItem(string playFabId, string itemId, string itemClass, int? remainingUses) {
            var item = new ItemInstance { ItemId = itemId, ItemClass = itemClass, RemainingUses = remainingUses, ItemInstanceId = NewId() };
            Find(playFabId).Inventory.Add(item);
            Save();
            return item.ItemInstanceId;
        }

        public static List<ItemInstance> GetItems(string playFabId) { return Find(playFabId).Inventory.Select(Copy).ToList(); }

        public static void AddSharedGroupMember(string sharedGroupId, string playFabId) {
            Find(playFabId);
            List<string> members;
            if (!S.SharedGroups.TryGetValue(sharedGroupId, out members)) S.SharedGroups[sharedGroupId] = members = new List<string>();
            if (!members.Contains(playFabId)) members.Add(playFabId);
            Save();
        }

        public static List<string> GetSharedGroupMembers(string sharedGroupId) { return new List<string>(Group(sharedGroupId)); }

        // ---- State ----

        static State S {
            get {
                if (state == null) {
                    string dir = Environment.GetEnvironmentVariable("PLAYFAB_STANDIN_DIR");
                    if (string.IsNullOrEmpty(dir)) dir = Path.Combine(AppContext.BaseDirectory, "PlayFabStandIn");
                    file = Path.Combine(dir, "backend.json");
                    if (File.Exists(file)) {
                        state = JsonConvert.DeserializeObject<State>(File.ReadAllText(file), JsonSettings);
                    } else {
                        state = JsonConvert.DeserializeObject<State>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "TitleConfig.json")), JsonSettings);
                        foreach (NewsItem n in state.News) n.Timestamp = n.Timestamp ?? Now;
                        Save();
                    }
                }
                return state;
            }
        }

        static void Save() {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(state, JsonSettings));
        }

        static BackendException Fail(PlayFabErrorCode code, string message) { return new BackendException(code, message); }

        internal static Player Me() {
            if (session == null) throw Fail(NotAuthenticated, "Must be logged in to call this method");
            return Find(session);
        }

        static Player Find(string playFabId) {
            Player p;
            if (playFabId != null && S.Players.TryGetValue(playFabId, out p)) return p;
            throw Fail(AccountNotFound, "Account not found: " + playFabId);
        }

        static string NewId() {
            byte[] b = new byte[8];
            Random.Shared.NextBytes(b);
            return Convert.ToHexString(b);
        }

        static Player NewPlayer() {
            string id;
            do { id = NewId(); } while (S.Players.ContainsKey(id));
            var p = new Player { Id = id };
            foreach (string code in S.Currencies.Keys) Wallet(p, code);
            foreach (var kv in S.NewPlayerData) p.Data[kv.Key] = new DataRecord { Value = kv.Value, Permission = UserDataPermission.Public, LastUpdated = Now };
            S.Players[id] = p;
            return p;
        }

        static ItemInstance Copy(ItemInstance i) {
            return new ItemInstance { ItemId = i.ItemId, ItemInstanceId = i.ItemInstanceId, ItemClass = i.ItemClass, RemainingUses = i.RemainingUses };
        }

        // ---- Accounts ----

        internal static LoginResult LoginWithDevice(string deviceId, bool create) {
            if (string.IsNullOrEmpty(deviceId)) throw Fail(InvalidParams, "A device id is required");
            return Login(S.Players.Values.FirstOrDefault(p => p.DeviceIds.Contains(deviceId)), create, p => p.DeviceIds.Add(deviceId));
        }

        internal static LoginResult LoginWithFacebook(string accessToken, bool create) {
            if (string.IsNullOrEmpty(accessToken)) throw Fail(InvalidFacebookToken, "Invalid Facebook access token");
            // Any non-empty string passes as a token here and finds the account that first linked
            // that same string, whereas PlayFab checks the token with Facebook and matches the
            // Facebook user.
            return Login(S.Players.Values.FirstOrDefault(p => p.FacebookToken == accessToken), create, p => p.FacebookToken = accessToken);
        }

        static LoginResult Login(Player p, bool create, Action<Player> link) {
            bool created = p == null;
            if (created) {
                if (!create) throw Fail(AccountNotFound, "User not found");
                p = NewPlayer();
                link(p);
                Save();
            }
            if (p.Banned) throw Fail(AccountBanned, "The account making this request is currently banned");
            session = p.Id;
            // No SessionTicket or other login details are returned here, unlike PlayFab's
            // LoginResult, and the session lives only in this process.
            return new LoginResult { PlayFabId = p.Id, NewlyCreated = created };
        }

        internal static GetAccountInfoResult GetAccountInfo(GetAccountInfoRequest r) {
            Player me = Me();
            Player p = r.PlayFabId == null ? me : Find(r.PlayFabId);
            // Only the id and the title display name are filled in, while PlayFab's
            // UserAccountInfo also carries the creation time, linked logins and more.
            return new GetAccountInfoResult { AccountInfo = new UserAccountInfo { PlayFabId = p.Id, TitleInfo = new UserTitleInfo { DisplayName = p.DisplayName } } };
        }

        internal static UpdateUserTitleDisplayNameResult UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest r) {
            Player me = Me();
            string name = r.DisplayName;
            if (name == null || name.Length < 3 || name.Length > 25) throw Fail(InvalidParams, "The display name must be 3 to 25 characters");
            if (S.Players.Values.Any(p => p != me && p.DisplayName == name)) throw Fail(NameNotAvailable, "Name not available");
            me.DisplayName = name;
            Save();
            return new UpdateUserTitleDisplayNameResult { DisplayName = name };
        }

        // ---- Title ----

        internal static GetTitleDataResult GetTitleData(GetTitleDataRequest r) {
            Me();
            return new GetTitleDataResult { Data = S.TitleData.Where(kv => r.Keys == null || r.Keys.Count == 0 || r.Keys.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value) };
        }

        internal static GetTitleNewsResult GetTitleNews(GetTitleNewsRequest r) {
            Me();
            // News items get no NewsId here, unlike PlayFab's news items.
            return new GetTitleNewsResult {
                News = S.News.OrderByDescending(n => n.Timestamp).Take(r.Count ?? 10)
                    .Select(n => new TitleNewsItem { Title = n.Title, Body = n.Body, Timestamp = n.Timestamp.Value }).ToList()
            };
        }

        // ---- User data and statistics ----

        internal static GetUserDataResult GetUserData(GetUserDataRequest r) {
            Player me = Me();
            Player p = r.PlayFabId == null ? me : Find(r.PlayFabId);
            var data = new Dictionary<string, UserDataRecord>();
            foreach (var kv in p.Data) {
                if ((p == me || kv.Value.Permission == UserDataPermission.Public) && (r.Keys == null || r.Keys.Count == 0 || r.Keys.Contains(kv.Key)))
                    data[kv.Key] = new UserDataRecord { Value = kv.Value.Value };
            }
            return new GetUserDataResult { Data = data };
        }

        internal static GetUserDataResult GetUserReadOnlyData(GetUserDataRequest r) {
            Player me = Me();
            // Read-only data has no permission here, so another player's whole read-only data is
            // returned, whereas PlayFab returns only its Public records to other players.
            Player p = r.PlayFabId == null ? me : Find(r.PlayFabId);
            return new GetUserDataResult {
                Data = p.ReadOnlyData.Where(kv => r.Keys == null || r.Keys.Count == 0 || r.Keys.Contains(kv.Key))
                    .ToDictionary(kv => kv.Key, kv => new UserDataRecord { Value = kv.Value })
            };
        }

        internal static UpdateUserDataResult UpdateUserData(UpdateUserDataRequest r) {
            Player me = Me();
            if (r.Data == null || r.Data.Count == 0) throw Fail(InvalidParams, "Data is required");
            WriteData(me, r.Data, r.Permission ?? UserDataPermission.Private);
            return new UpdateUserDataResult();
        }

        static void WriteData(Player p, IDictionary<string, string> data, UserDataPermission permission) {
            foreach (var kv in data) {
                if (kv.Value == null) p.Data.Remove(kv.Key);
                else p.Data[kv.Key] = new DataRecord { Value = kv.Value, Permission = permission, LastUpdated = Now };
            }
            Save();
        }

        internal static GetUserStatisticsResult GetUserStatistics() {
            return new GetUserStatisticsResult { UserStatistics = new Dictionary<string, int>(Me().Statistics) };
        }

        internal static UpdateUserStatisticsResult UpdateUserStatistics(UpdateUserStatisticsRequest r) {
            Player me = Me();
            if (r.UserStatistics == null || r.UserStatistics.Count == 0) throw Fail(InvalidParams, "UserStatistics is required");
            WriteStatistics(me, r.UserStatistics);
            return new UpdateUserStatisticsResult();
        }

        static void WriteStatistics(Player p, IDictionary<string, int> stats) {
            foreach (var kv in stats) p.Statistics[kv.Key] = kv.Value;
            Save();
        }

        internal static GetLeaderboardResult GetLeaderboard(GetLeaderboardRequest r) {
            Me();
            int max = r.MaxResultsCount ?? 10;
            if (string.IsNullOrEmpty(r.StatisticName) || r.StartPosition < 0 || max < 1 || max > 100) throw Fail(InvalidParams, "Invalid leaderboard request");
            var rows = S.Players.Values.Where(p => p.Statistics.ContainsKey(r.StatisticName)).OrderByDescending(p => p.Statistics[r.StatisticName]).ToList();
            var board = new List<PlayerLeaderboardEntry>();
            for (int i = r.StartPosition; i < rows.Count && board.Count < max; i++)
                board.Add(new PlayerLeaderboardEntry { PlayFabId = rows[i].Id, DisplayName = rows[i].DisplayName, StatValue = rows[i].Statistics[r.StatisticName], Position = i });
            return new GetLeaderboardResult { Leaderboard = board };
        }

        // ---- Currencies and inventory ----

        // A player's balance of a currency, with the recharge since it was last looked at applied.
        static Balance Wallet(Player p, string code) {
            CurrencyConfig c;
            if (code == null || !S.Currencies.TryGetValue(code, out c)) throw Fail(InvalidVirtualCurrency, "Unknown virtual currency: " + code);
            Balance b;
            DateTime now = Now;
            if (!p.Currencies.TryGetValue(code, out b)) p.Currencies[code] = b = new Balance { Amount = c.Initial, RechargedAt = now };
            if (c.RechargeAmount > 0 && c.RechargeMinutes > 0) {
                long periods = (long)((now - b.RechargedAt).TotalMinutes / c.RechargeMinutes);
                if (b.Amount >= c.RechargeMax) {
                    b.RechargedAt = now;
                } else if (periods > 0) {
                    b.Amount = (int)Math.Min(c.RechargeMax, b.Amount + periods * c.RechargeAmount);
                    b.RechargedAt = b.Amount >= c.RechargeMax ? now : b.RechargedAt.AddMinutes(periods * c.RechargeMinutes);
                }
            }
            return b;
        }

        internal static ModifyUserVirtualCurrencyResult ModifyCurrency(Player p, string code, int amount, bool subtract) {
            if (amount < 0) throw Fail(InvalidParams, "The amount must not be negative");
            Balance b = Wallet(p, code);
            int change = subtract ? -amount : amount;
            if (b.Amount + change < 0) throw Fail(InsufficientFunds, "Insufficient funds of " + code);
            b.Amount += change;
            Save();
            return new ModifyUserVirtualCurrencyResult { Balance = b.Amount, BalanceChange = change };
        }

        static GetUserInventoryResult Inventory(Player p) {
            return new GetUserInventoryResult {
                Inventory = p.Inventory.Select(Copy).ToList(),
                VirtualCurrency = S.Currencies.Keys.ToDictionary(code => code, code => Wallet(p, code).Amount)
            };
        }

        internal static GetUserInventoryResult GetUserInventory() { return Inventory(Me()); }

        internal static ConsumeItemResult ConsumeItem(ConsumeItemRequest r) {
            Player me = Me();
            ItemInstance item = me.Inventory.FirstOrDefault(i => i.ItemInstanceId == r.ItemInstanceId);
            if (item == null) throw Fail(ItemNotFound, "No item " + r.ItemInstanceId + " in the inventory");
            if (r.ConsumeCount < 1) throw Fail(InvalidParams, "ConsumeCount must be 1 or more");
            if (item.RemainingUses == null || item.RemainingUses < r.ConsumeCount) throw Fail(NoRemainingUses, "The item has too few uses left");
            item.RemainingUses -= r.ConsumeCount;
            if (item.RemainingUses == 0) me.Inventory.Remove(item);
            Save();
            return new ConsumeItemResult { ItemInstanceId = item.ItemInstanceId, RemainingUses = item.RemainingUses.Value };
        }

        // ---- Shared groups ----

        internal static CreateSharedGroupResult CreateSharedGroup(CreateSharedGroupRequest r) {
            Player me = Me();
            if (string.IsNullOrEmpty(r.SharedGroupId)) throw Fail(InvalidParams, "SharedGroupId is required");
            if (S.SharedGroups.ContainsKey(r.SharedGroupId)) throw Fail(SharedGroupIdInUse, "Shared group " + r.SharedGroupId + " already exists");
            S.SharedGroups[r.SharedGroupId] = new List<string> { me.Id };
            Save();
            return new CreateSharedGroupResult { SharedGroupId = r.SharedGroupId };
        }

        static List<string> Group(string id) {
            List<string> members;
            if (id != null && S.SharedGroups.TryGetValue(id, out members)) return members;
            throw Fail(InvalidSharedGroupId, "No shared group " + id);
        }

        internal static GetSharedGroupDataResult GetSharedGroupData(GetSharedGroupDataRequest r) {
            Me();
            // Only the member list is returned because no shared group data is stored here,
            // whereas PlayFab's result also carries the group's Data.
            return new GetSharedGroupDataResult { Members = new List<string>(Group(r.SharedGroupId)) };
        }

        // ---- Cloud script ----

        internal static GetCloudScriptUrlResult GetCloudScriptUrl(GetCloudScriptUrlRequest r) {
            Me();
            return new GetCloudScriptUrlResult { Url = "local://cloudscript/" + (r.Version ?? 1) + (r.Testing == true ? "/test" : "/live") };
        }

        static JToken Arg(JObject a, params string[] names) {
            foreach (string name in names) {
                JToken v = a.GetValue(name, StringComparison.OrdinalIgnoreCase);
                if (v != null && v.Type != JTokenType.Null) return v;
            }
            throw Fail(InvalidParams, "Missing parameter " + string.Join(" or ", names));
        }

        internal static RunCloudScriptResult RunCloudScript(RunCloudScriptRequest r) {
            Me();
            try {
                JToken result = RunAction(r.ActionId, r.Params == null ? new JObject() : JObject.FromObject(r.Params));
                return new RunCloudScriptResult { Results = result, ResultsEncoded = result.ToString() };
            } catch (Exception e) when (!(e is BackendException)) {
                throw Fail(InvalidParams, "Cloud script " + r.ActionId + " failed: " + e.Message);
            }
        }

        /// <summary>
        /// Actions here are a fixed C# switch rather than the title's uploaded JavaScript handlers
        /// that PlayFab's RunCloudScript runs.
        /// </summary>
        static JToken RunAction(string action, JObject a) {
            JToken result = new JObject();
            switch (action) {
                case "CurrentTime":
                    result = new JValue(new DateTimeOffset(Now).ToUnixTimeSeconds());
                    break;
                case "GetPlayerInventory":
                    result = JObject.FromObject(Inventory(Find((string)Arg(a, "PlayerPlayFabId", "PlayFabId"))));
                    break;
                case "GetPlayerStatistics":
                    result = JObject.FromObject(new GetUserStatisticsResult { UserStatistics = Find((string)Arg(a, "PlayFabId")).Statistics });
                    break;
                case "UpdatePlayerStatistics":
                    WriteStatistics(Find((string)Arg(a, "PlayFabId", "PlayerID")), Arg(a, "Data", "Statistics").ToObject<Dictionary<string, int>>());
                    break;
                case "UpdatePlayerData":
                    WriteData(Find((string)Arg(a, "PlayFabId")), Arg(a, "Data").ToObject<Dictionary<string, string>>(), UserDataPermission.Public);
                    break;
                case "AddPlayerVC":
                case "SubPlayerVC":
                    result = JObject.FromObject(ModifyCurrency(Find((string)Arg(a, "PlayFabId")), (string)Arg(a, "VCKey", "currencyCode"), (int)Arg(a, "Amount"), action == "SubPlayerVC"));
                    break;
                case "SoftBan": // the caller's, in its read-only data: a client may report itself banned, never lift it
                    if (!(bool)Arg(a, "SoftBanned")) throw Fail(InvalidParams, "Only the server lifts a soft ban");
                    Me().ReadOnlyData["SoftBan"] = "True";
                    Save();
                    break;
                case "SetTitleData":
                    SetTitleData((string)Arg(a, "Key"), (string)a.GetValue("Value", StringComparison.OrdinalIgnoreCase));
                    break;
                case "AddSharedGroupMembers":
                case "RemoveSharedGroupMembers":
                    List<string> members = Group((string)Arg(a, "SharedGroupID"));
                    foreach (string id in Arg(a, "SharedMembers").ToObject<List<string>>()) {
                        Find(id);
                        members.Remove(id);
                        if (action == "AddSharedGroupMembers") members.Add(id);
                    }
                    Save();
                    break;
                default:
                    throw Fail(CloudScriptNotFound, "No cloud script action " + action);
            }
            return result;
        }
    }
}
