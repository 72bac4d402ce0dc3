/*
 * Holds the player's backend state for the whole session and drives the login that fills it. Start
 * hooks the loader into the login; the login's outcome either shows a message or starts the load,
 * and the loader's done event runs EverythingLoaded, which rebuilds cards and tokens, starts the
 * game-day clock and empties the queue of waiting actions. Reads go through the getters and writes
 * go through the Update methods to the saver. The saver and loader report values back through the
 * _Set methods, some of which raise change events. A failed backend call can restart the login
 * through HandlePlayFabError.
 */
using System;
using System.Collections.Generic;
using BrivaVia;
using CodeStage.AntiCheat.ObscuredTypes;
using I2.Loc;
using UnityEngine;

/// <summary>
/// The player's state as the backend holds it. PlayFabDataLoader fills it through the _Set*
/// methods at login, the Update* methods write a value through PlayFabDataSaver (which sets it
/// here), and the everything-loaded queue runs once the player's state is in.
/// </summary>
public class PlayFabMaster : MonoBehaviour
{
    /// <summary>
    /// Start hooks the loader into the login; the saver receives every write made by the Update
    /// methods.
    /// </summary>
    public PlayFabDataLoader dataLoader;
    public PlayFabDataSaver dataSaver;

    private static PlayFabMaster instance;
    public static PlayFabMaster Instance { get { return instance; } }

    /// <summary>
    /// Raised by the matching _Set methods on every call, whether or not the value changed;
    /// NewDayStarted comes from GameDayStarted.
    /// </summary>
    public event Action NewDayStarted;
    public event Action LoginRewardChanged;
    public event Action AdSpinChanged;
    public event Action SpinsSpinnedChanged;
    public event Action ArenaRewardClaimedChanged;
    public event Action<int> PlayerLevelChanged;
    public event Action<string> PlayerNameChangedEvent;

    /// <summary>
    /// Set by the first EverythingLoaded and never cleared, so later CallAfterEverythingIsLoaded
    /// calls run their action at once.
    /// </summary>
    private bool everythingLoaded;
    /// <summary>
    /// Actions waiting for the first load; the list is replaced when it runs, so each queued action
    /// runs once.
    /// </summary>
    private List<Action> afterEverythingLoaded = new List<Action>();
    /// <summary>
    /// Guards the clock subscription so a reload after reconnecting does not attach GameDayStarted
    /// a second time, which would apply each new day's resets twice.
    /// </summary>
    private bool gameDayClockStarted;
    /// <summary>
    /// True while the connection error is showing, so further failures don't open it again.
    /// </summary>
    private bool reconnecting;
    /// <summary>
    /// The last login's result, kept for LockCheaterButtons after the login handlers have finished.
    /// </summary>
    private LOGIN_STAUS loginStatus;

    // Values no caller reads back yet; kept as the loader and saver set them.
    private int evolutionRarePriceGold, evolutionRarePriceGems, evolutionEpicPriceGold, evolutionEpicPriceGems, evolutionLegendaryPriceGold, evolutionLegendaryPriceGems;
    private string gemsSaleDescription1, gemsSaleDescription2;
    /// <summary>
    /// Raw collection strings from the loader; EverythingLoaded hands them to PlayerCards and
    /// PlayerTokens.
    /// </summary>
    private string cardDeckString = string.Empty, cardBuildString = string.Empty, tokensInBagString = string.Empty;
    private int[] claimedDailyQuests = new int[0];
    /// <summary>
    /// One entry per one-time purchase, set by _SetOneTimePurchaseBought_1 to _6 at indexes 0 to 5.
    /// </summary>
    private bool[] oneTimePurchaseBought = new bool[6];
    private string[] tutorialChunkStatuses = new string[0];
    private int arenaEntries;
    private bool cheaterFlag;
    private int chatStatus;
    private int valor;
    /// <summary>
    /// Feed SpinPriceGems: the first spin of a day costs the init price, and each spin already made
    /// adds the add price.
    /// </summary>
    private int spinPriceGemsInit = 100, spinPriceGemsAdd = 100;
    private int spinsSpinned;
    /// <summary>
    /// Stars per quest number; a quest with nothing loaded gets a zeroed array on its first read.
    /// </summary>
    private Dictionary<int, int[]> campaignStars = new Dictionary<int, int[]>();
    /// <summary>
    /// The index is the quest number minus one; it has 15 entries until the loader or a claim
    /// replaces it with a longer array.
    /// </summary>
    private bool[] questChestsClaimed = new bool[15];
    private List<int> raidsMarketSoldOuts = new List<int>();
    /// <summary>
    /// The index is the chest's star count divided by ten, minus one: the 70-star chest is index 6.
    /// </summary>
    private bool[] starChestOpened = new bool[14];

    void Awake()
    {
        instance = this;
        // The object and its state outlive scene changes, so the main menu and multiplayer scenes
        // find it through Instance after they load.
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// Takes the login over from the start: the loader joins the login as a title and user data
    /// participant, and the login's outcome decides whether the player's state is loaded.
    /// </summary>
    void Start()
    {
        // Handlers are attached before Login is called so that its progress and outcome reach
        // them.
        PlayFabLogin login = Lantelin.Account.Login;
        login.AddLoginParticipantTitle(dataLoader);
        login.AddLoginParticipantUser(dataLoader);
        login.OnLoginProgressChangedEvent += LoginProgressChanged;
        login.OnLoginSuccessEvent += LoginSucceeded;
        login.OnLoginFailEvent += LoginFailed;
        login.OnAccountBannedEvent += AccountBanned;
        // EverythingLoaded is private and is reached only through this event.
        dataLoader.PFLoadDone += EverythingLoaded;

        // The connection panel stays up until EverythingLoaded or ShowLoginMessage hides it; the
        // login screen stays up until EverythingLoaded.
        ImmortalUI.Instance.loginScreen.Show();
        ImmortalUI.Instance.connectionPanel.Show();
        login.Login();
    }

    #region Login

    private void LoginProgressChanged(float progress)
    {
        ImmortalUI.Instance.connectionPanel.SetProgress(progress);
    }

    private void LoginSucceeded(LOGIN_STAUS status)
    {
        // Kept for LockCheaterButtons, which reads its soft-ban and behaviour results once the
        // state is loaded.
        loginStatus = status;

        // An old version is reported ahead of a multiple login. Only when both checks pass does
        // the loader start, and its done event later brings EverythingLoaded.
        if (!status.VERSION_OK)
        {
            ShowLoginMessage(ScriptLocalization.Login.OldVersionTitle, ScriptLocalization.Login.OldVersionBody);
        }
        else if (!status.MULTIPLE_LOGIN_DETECTION_OK)
        {
            ShowLoginMessage(ScriptLocalization.Login.AlreadyLoggedTitle, ScriptLocalization.Login.AlreadyLoggedBody);
        }
        else
        {
            dataLoader.Load();
        }
    }

    private void LoginFailed(string error)
    {
        Debug.Log("PlayFabMaster - login failed: " + error);
        ShowLoginMessage(ScriptLocalization.Login.LoginFailedTitle, ScriptLocalization.Login.LoginFailedBody);
    }

    private void AccountBanned(string error)
    {
        Debug.Log("PlayFabMaster - account banned: " + error);
        ShowLoginMessage(ScriptLocalization.Login.BannedTitle, ScriptLocalization.Login.BannedBody);
    }

    /// <summary>
    /// Used for each login outcome that stops the load; it hides the connection panel and starts no
    /// new login itself.
    /// </summary>
    private void ShowLoginMessage(string title, string body)
    {
        ImmortalUI ui = ImmortalUI.Instance;
        ui.connectionPanel.Hide();
        ui.loginMessageTitle.text = title;
        ui.loginMessageBody.text = body;
        ui.loginMessagePanel.SetActive(true);
    }

    /// <summary>
    /// The player's state is in: the collections are built from their strings, the game-day
    /// clock starts, and the queue runs. A later load (after a retried login) only rebuilds.
    /// </summary>
    private void EverythingLoaded()
    {
        // Runs on every load, including one after a reconnect, so the cards and tokens are rebuilt
        // from the latest strings.
        PlayerCards.Instance.Load(cardDeckString, cardBuildString);
        PlayerTokens.Instance.Load(tokensInBagString);

        if (!gameDayClockStarted)
        {
            gameDayClockStarted = true;
            NextGameDayPlayFabChecker_Hours.OngoingChecker checker = Lantelin.NextTimeChecker.GameDayClock.Checker;
            checker.NewGameDayStartedEvent += GameDayStarted;
            checker.StartOngoingCheck();
        }

        ImmortalUI.Instance.loginScreen.Hide();
        ImmortalUI.Instance.connectionPanel.Hide();

        // The flag is set before the loop, so an action that calls CallAfterEverythingIsLoaded
        // runs its new action at once instead of adding to the list being walked; the swap leaves
        // an empty list behind.
        if (!everythingLoaded)
        {
            everythingLoaded = true;
            List<Action> queue = afterEverythingLoaded;
            afterEverythingLoaded = new List<Action>();
            foreach (Action action in queue)
            {
                action();
            }
        }

        // Runs after the queue, so buttons made active by queued actions are among those
        // FindObjectsOfType returns.
        LockCheaterButtons();
    }

    /// <summary>
    /// The login's behaviour and soft-ban results (and the saved flag) lock the menu buttons that
    /// do not allow cheaters; MMManager calls it again for a menu shown again later.
    /// </summary>
    public void LockCheaterButtons()
    {
        // Any one of the three marks the player. The result is written to every MenuButton found,
        // so a false also unlocks buttons locked before.
        bool cheater = cheaterFlag || loginStatus.SOFT_BANNED || loginStatus.BEHAVIOUR == LOGIN_STAUS.PLAYER_BEHAVIOUR.CHEATER;
        foreach (MenuButton menuButton in FindObjectsOfType<MenuButton>())
        {
            menuButton.Cheater = cheater;
        }
    }

    /// <summary>
    /// A new game day: the login reward, new bazaar deals and the ad spin come back, the spin price
    /// starts over, the sign-in path moves on, the daily stats start from zero, and the new-day
    /// panel shows before the listeners hear of it.
    /// </summary>
    private void GameDayStarted()
    {
        // Each write goes through the saver, so the getters and change events update when it
        // reports back; spins go to 0, which brings SpinPriceGems back to the init price.
        dataSaver.UpdateData_LoginRewardEnabled(true);
        dataSaver.UpdateGenerateNewBazaarDeals(true);
        dataSaver.UpdateAdSpinEnabled(true);
        dataSaver.UpdateSpinsSpinned(0);
        Lantelin.SignUp.DailyRewardPath.SetNextDay();
        Lantelin.Stats.ResetDaily();
        ImmortalUI.Instance.newDayPanel.Show();
        if (NewDayStarted != null)
        {
            NewDayStarted();
        }
    }

    public void CallAfterEverythingIsLoaded(Action action)
    {
        // Before the first load the action waits in the queue; afterwards it runs at once, inside
        // this call.
        if (everythingLoaded)
        {
            action();
        }
        else
        {
            afterEverythingLoaded.Add(action);
        }
    }

    /// <summary>
    /// Shows the connection error; when it closes, the player logs in again and the state is
    /// loaded anew.
    /// </summary>
    public void HandlePlayFabError()
    {
        // Further errors while the dialog is up are dropped; Reconnect clears the flag when the
        // dialog closes.
        if (reconnecting)
        {
            return;
        }
        reconnecting = true;
        ImmortalUI.Instance.connectionError.Show(Reconnect);
    }

    private void Reconnect()
    {
        reconnecting = false;
        ImmortalUI.Instance.connectionPanel.Show();
        // The same login as at start, so a success goes through LoginSucceeded and the loader
        // again, and EverythingLoaded rebuilds without rerunning the queue.
        Lantelin.Account.Login.Login();
    }

    #endregion

    #region Getters

    public string PlayerID { get; private set; }
    public string PlayerName { get; private set; } = "Player";
    public int PlayerLevel { get; private set; } = 1;
    public ObscuredInt Exp { get; private set; }
    /// <summary>
    /// Derived on each read from the current level, e.g. 4000 at level 4; nothing is stored.
    /// </summary>
    public ObscuredInt LevelExp { get { return ExpToLevelUp(PlayerLevel); } }

    /// <summary>
    /// Exp needed to rise from a level to the next: 1000 per level held.
    /// </summary>
    private static int ExpToLevelUp(int level)
    {
        return 1000 * level;
    }
    public bool IsLord { get; private set; } = true;
    /// <summary>
    /// The title's feature switches; a closed feature's menu button is not interactable.
    /// </summary>
    public bool CasinoEnabled { get; private set; } = true;
    public bool BazaarEnabled { get; private set; } = true;
    public bool BackpackEnabled { get; private set; } = true;
    public bool AchievementsEnabled { get; private set; } = true;
    public bool ArenaEnabled { get; private set; } = true;
    public bool RaidsEnabled { get; private set; } = true;
    public bool BountyHunterEnabled { get; private set; } = true;
    public string ArenaSeason { get; private set; } = string.Empty;
    public bool ArenaRewardClaimed { get; private set; }
    public bool AdSpinEnabled { get; private set; }
    public bool LoginRewardEnabled { get; private set; }
    public int SpinsSpinned { get { return spinsSpinned; } }
    /// <summary>
    /// Computed from the spins made today: with the defaults of 100 and 100, after 3 spins the next
    /// one costs 100 + 100 * 3 = 400 gems.
    /// </summary>
    public ObscuredInt SpinPriceGems { get { return spinPriceGemsInit + spinPriceGemsAdd * spinsSpinned; } }
    public ObscuredInt CardDraw1PriceGold { get; private set; }
    public ObscuredInt CardDraw5PriceGold { get; private set; }
    public ObscuredInt CardDraw1PriceTickets { get; private set; }
    public ObscuredInt CardDraw5PriceTickets { get; private set; }
    public ObscuredInt CardDraw1PriceGems { get; private set; }
    public ObscuredInt CardDraw5PriceGems { get; private set; }
    public ObscuredInt TokenDrawPriceGems { get; private set; }
    public ObscuredInt TokenDrawPriceTickets { get; private set; }
    /// <summary>
    /// Starts at 1, which means no sale; InAppMerchant multiplies bought gems by it.
    /// </summary>
    public ObscuredFloat GemsSaleMult { get; private set; } = 1f;
    public bool GemsDrawnLegendary { get; private set; }
    public bool GenerateNewBazaarDeals { get; private set; } = true;
    public int[] BazaarDealIDs { get; private set; } = new int[0];
    public bool[] BazaarDealSoldOuts { get; private set; } = new bool[0];
    public int GoldTributeBonus { get; private set; }
    public int XpTributeBonus { get; private set; }
    public string NextUpdateDescription { get; private set; } = string.Empty;
    public bool NextUpdateEnabled { get; private set; }
    public float NextUpdateProgress { get; private set; }
    public bool OfferOffered_2ndMyth { get; private set; }
    public bool OfferOffered_Sale90 { get; private set; }
    /// <summary>
    /// A DateTime in ToBinary form; the default is DateTime.MinValue, earlier than any real time.
    /// </summary>
    public long RaidsShieldExpiration { get; private set; } = DateTime.MinValue.ToBinary();
    public bool RaidsShieldUnlocked { get; private set; }
    public bool RetaliationUnlocked { get; private set; }
    /// <summary>
    /// Levels start at 1; GetRubyMineMult and GetRubyStorageCapacity treat anything lower as 1.
    /// </summary>
    public ObscuredInt RubyMineLvl { get; private set; } = 1;
    public ObscuredInt RubyStorageLvl { get; private set; } = 1;
    /// <summary>
    /// Each getter reads the entry for its star count; the 10-star chest is index 0 and the
    /// 140-star chest is index 13.
    /// </summary>
    public bool StarChestOpened_10 { get { return starChestOpened[0]; } }
    public bool StarChestOpened_20 { get { return starChestOpened[1]; } }
    public bool StarChestOpened_30 { get { return starChestOpened[2]; } }
    public bool StarChestOpened_40 { get { return starChestOpened[3]; } }
    public bool StarChestOpened_50 { get { return starChestOpened[4]; } }
    public bool StarChestOpened_60 { get { return starChestOpened[5]; } }
    public bool StarChestOpened_70 { get { return starChestOpened[6]; } }
    public bool StarChestOpened_80 { get { return starChestOpened[7]; } }
    public bool StarChestOpened_90 { get { return starChestOpened[8]; } }
    public bool StarChestOpened_100 { get { return starChestOpened[9]; } }
    public bool StarChestOpened_110 { get { return starChestOpened[10]; } }
    public bool StarChestOpened_120 { get { return starChestOpened[11]; } }
    public bool StarChestOpened_130 { get { return starChestOpened[12]; } }
    public bool StarChestOpened_140 { get { return starChestOpened[13]; } }

    /// <summary>
    /// The sale is on while the title's gems multiplier is above 1.
    /// </summary>
    public bool IsSaleOn()
    {
        // With a multiplier of 1.5 the sale is on; exactly 1, the default, leaves it off.
        return GemsSaleMult > 1f;
    }

    /// <summary>
    /// Stars per level of a quest (1-based), 15 zeros when nothing is saved.
    /// </summary>
    public int[] GetCampaignStars(int quest)
    {
        // A missing quest is stored as 15 zeros before it is returned, so later calls get that
        // same array; the array given back is the one held, not a copy.
        int[] stars;
        if (!campaignStars.TryGetValue(quest, out stars))
        {
            stars = new int[15];
            campaignStars[quest] = stars;
        }
        return stars;
    }

    public bool IsQuestChestClaimed(int quest)
    {
        // Quest is 1-based: quest 3 reads index 2, and any quest below 1 or past the array's end
        // counts as unclaimed.
        return quest >= 1 && quest <= questChestsClaimed.Length && questChestsClaimed[quest - 1];
    }

    public bool IsRaidsMarketSoldOut(int id)
    {
        // A linear search of the sold-out ids.
        return raidsMarketSoldOuts.Contains(id);
    }

    /// <summary>
    /// The mine's balance (it fills on the server) times the multiplier of the mine's level.
    /// </summary>
    public int GetRubiesInMine()
    {
        // The multiplier uses the stored level: a balance of 500 at level 3 gives 500 * 1.2 = 600.
        return Mathf.RoundToInt(Lantelin.Currency.RubyMine.Amount * GetRubyMineMult(RubyMineLvl));
    }

    /// <summary>
    /// 1 at level 1, 0.1 more per level above.
    /// </summary>
    public float GetRubyMineMult(int lvl)
    {
        // Levels below 1 count as 1; level 5 gives 1 + 0.1 * 4 = 1.4.
        return 1f + 0.1f * (Mathf.Max(1, lvl) - 1);
    }

    /// <summary>
    /// 2000 rubies at level 1, doubling with each level.
    /// </summary>
    public int GetRubyStorageCapacity(int lvl)
    {
        // The level is clamped to 1..20 before the shift, e.g. level 3 gives 2000 << 2 = 8000, and
        // the cap of 20 gives 2000 << 19 = 1,048,576,000, which still fits in an int.
        return 2000 << (Mathf.Clamp(lvl, 1, 20) - 1);
    }

    #endregion

    #region Updates

    /// <summary>
    /// Each of these only forwards to the saver; the value read here changes when the saver calls
    /// the matching _Set method.
    /// </summary>
    public void UpdateBazaarDeals(int[] ids, bool[] soldOuts) { dataSaver.UpdateBazaarDeals(ids, soldOuts); }
    public void UpdateData_LoginRewardEnabled(bool enabled) { dataSaver.UpdateData_LoginRewardEnabled(enabled); }
    public void UpdateGemsDrawnLegendary(bool drawn) { dataSaver.UpdateGemsDrawnLegendary(drawn); }
    public void UpdateGenerateNewBazaarDeals(bool generate) { dataSaver.UpdateGenerateNewBazaarDeals(generate); }
    public void UpdateGoldTributeBonus(int value) { dataSaver.UpdateGoldTributeBonus(value); }
    public void UpdateXpTributeBonus(int value) { dataSaver.UpdateXpTributeBonus(value); }
    public void UpdateIsLord(bool isLord) { dataSaver.UpdateIsLord(isLord); }
    public void UpdateOfferOffered_2ndMyth(bool offered) { dataSaver.UpdateOfferOffered_2ndMyth(offered); }
    public void UpdateOfferOffered_Sale90(bool offered) { dataSaver.UpdateOfferOffered_Sale90(offered); }
    public void UpdatePlayerName(string name) { dataSaver.UpdatePlayerName(name); }
    public void UpdateRaidsShieldExpiration(long expiration) { dataSaver.UpdateRaidsShieldExpiration(expiration); }
    public void UpdateRaidsShieldUnlocked(bool unlocked) { dataSaver.UpdateRaidsShieldUnlocked(unlocked); }
    public void UpdateRetaliationUnlocked(bool unlocked) { dataSaver.UpdateRetaliationUnlocked(unlocked); }
    public void UpdateRubyMineLvl(int lvl) { dataSaver.UpdateRubyMineLvl(lvl); }
    public void UpdateRubyStorageLvl(int lvl) { dataSaver.UpdateRubyStorageLvl(lvl); }
    public void UpdateStarChestOpened_10(bool opened) { dataSaver.UpdateStarChestOpened_10(opened); }
    public void UpdateStarChestOpened_20(bool opened) { dataSaver.UpdateStarChestOpened_20(opened); }
    public void UpdateStarChestOpened_30(bool opened) { dataSaver.UpdateStarChestOpened_30(opened); }
    public void UpdateStarChestOpened_40(bool opened) { dataSaver.UpdateStarChestOpened_40(opened); }
    public void UpdateStarChestOpened_50(bool opened) { dataSaver.UpdateStarChestOpened_50(opened); }
    public void UpdateStarChestOpened_60(bool opened) { dataSaver.UpdateStarChestOpened_60(opened); }
    public void UpdateStarChestOpened_70(bool opened) { dataSaver.UpdateStarChestOpened_70(opened); }
    public void UpdateStarChestOpened_80(bool opened) { dataSaver.UpdateStarChestOpened_80(opened); }
    public void UpdateStarChestOpened_90(bool opened) { dataSaver.UpdateStarChestOpened_90(opened); }
    public void UpdateStarChestOpened_100(bool opened) { dataSaver.UpdateStarChestOpened_100(opened); }
    public void UpdateStarChestOpened_110(bool opened) { dataSaver.UpdateStarChestOpened_110(opened); }
    public void UpdateStarChestOpened_120(bool opened) { dataSaver.UpdateStarChestOpened_120(opened); }
    public void UpdateStarChestOpened_130(bool opened) { dataSaver.UpdateStarChestOpened_130(opened); }
    public void UpdateStarChestOpened_140(bool opened) { dataSaver.UpdateStarChestOpened_140(opened); }

    /// <summary>
    /// Sets the stars of one level (0-based) of a quest and saves the quest's stars.
    /// </summary>
    public void UpdateCampaignStars(int quest, int level, int stars)
    {
        // A new array is built and saved instead of writing into the held one, so the held stars
        // change only through the saver.
        int[] current = GetCampaignStars(quest);
        // Grows the array when the level lies past its end: with 15 entries, level 17 gives 18
        // entries, with the 15 copied, index 17 set and the rest zero.
        int[] updated = new int[Mathf.Max(current.Length, level + 1)];
        Array.Copy(current, updated, current.Length);
        updated[level] = stars;
        dataSaver.UpdateCampaignStars(quest, updated);
    }

    public void UpdateQuestChestClaimed(int quest, bool claimed)
    {
        // Same growth as for stars but 1-based: with 15 entries, quest 16 gives 16 entries and
        // sets index 15.
        bool[] updated = new bool[Mathf.Max(questChestsClaimed.Length, quest)];
        Array.Copy(questChestsClaimed, updated, questChestsClaimed.Length);
        updated[quest - 1] = claimed;
        dataSaver.UpdateQuestChestClaimed(updated);
    }

    public void UpdateRaidsMarketSoldOut(int id)
    {
        // Copied so the held list is untouched; an id already present is not added twice, and the
        // whole list is saved.
        List<int> updated = new List<int>(raidsMarketSoldOuts);
        if (!updated.Contains(id))
        {
            updated.Add(id);
        }
        dataSaver.UpdateRaidsMarketSoldOut(updated);
    }

    /// <summary>
    /// Adds levels while the exp reaches the level's LevelExp (the rest carries over), saves the
    /// level and the exp, and shows the new-level panel when the level rose.
    /// </summary>
    public void UpdateData_PlayerExp(int exp)
    {
        int level = PlayerLevel;
        // Each level's need is taken out in turn: at level 2 with 2500 exp, 2000 is taken; level 3
        // needs 3000 and 500 remains, so level 3 and 500 exp are saved.
        while (exp >= ExpToLevelUp(level))
        {
            exp -= ExpToLevelUp(level);
            level++;
        }

        // One panel shows however many levels were gained in this call.
        if (level > PlayerLevel)
        {
            dataSaver.UpdateData_PlayerLevel(level);
            ImmortalUI.Instance.newLevelPanel.Show();
        }
        // The exp is saved whether or not the level rose.
        dataSaver.UpdateData_PlayerExp(exp);
    }

    #endregion

    #region Setters

    /// <summary>
    /// These are called by the loader at login and by the saver after a write; the ones that raise
    /// an event do so on every call.
    /// </summary>
    public void _SetPlayerID(string id) { PlayerID = id; }
    public void _SetPlayerName(string name)
    {
        PlayerName = name;
        if (PlayerNameChangedEvent != null) PlayerNameChangedEvent(name);
    }
    public void _SetPlayerLevel(int level)
    {
        PlayerLevel = level;
        if (PlayerLevelChanged != null) PlayerLevelChanged(level);
    }
    public void _SetExp(int exp) { Exp = exp; }
    public void _SetLoginRewardEnabled(bool enabled)
    {
        LoginRewardEnabled = enabled;
        if (LoginRewardChanged != null) LoginRewardChanged();
    }
    public void _SetAdSpinEnabled(bool enabled)
    {
        AdSpinEnabled = enabled;
        if (AdSpinChanged != null) AdSpinChanged();
    }
    public void _SetSpinsSpinned(int spins)
    {
        spinsSpinned = spins;
        if (SpinsSpinnedChanged != null) SpinsSpinnedChanged();
    }
    public void _SetArenaRewardClaimed(bool claimed)
    {
        ArenaRewardClaimed = claimed;
        if (ArenaRewardClaimedChanged != null) ArenaRewardClaimedChanged();
    }

    /// <summary>
    /// Read by SpinPriceGems each time, so a new price takes effect at the next read.
    /// </summary>
    public void _SetSpinPriceGemsInit(int price) { spinPriceGemsInit = price; }
    public void _SetSpinPriceGemsAdd(int price) { spinPriceGemsAdd = price; }
    public void _SetCasinoEnabled(bool enabled) { CasinoEnabled = enabled; }
    public void _SetBazaarEnabled(bool enabled) { BazaarEnabled = enabled; }
    public void _SetBackpackEnabled(bool enabled) { BackpackEnabled = enabled; }
    public void _SetAchievementsEnabled(bool enabled) { AchievementsEnabled = enabled; }
    public void _SetArenaEnabled(bool enabled) { ArenaEnabled = enabled; }
    public void _SetRaidsEnabled(bool enabled) { RaidsEnabled = enabled; }
    public void _SetBountyHunterEnabled(bool enabled) { BountyHunterEnabled = enabled; }
    public void _SetCardDraw1PriceGems(int price) { CardDraw1PriceGems = price; }
    public void _SetCardDraw5PriceGems(int price) { CardDraw5PriceGems = price; }
    public void _SetCardDraw1PriceGold(int price) { CardDraw1PriceGold = price; }
    public void _SetCardDraw5PriceGold(int price) { CardDraw5PriceGold = price; }
    public void _SetCardDraw1PriceTickets(int price) { CardDraw1PriceTickets = price; }
    public void _SetCardDraw5PriceTickets(int price) { CardDraw5PriceTickets = price; }
    public void _SetTokenDrawPriceTickets(int price) { TokenDrawPriceTickets = price; }
    public void _SetTolenDrawPriceGems(int price) { TokenDrawPriceGems = price; }
    public void _SetGemsSaleMult(float mult) { GemsSaleMult = mult; }
    public void _SetGemsSaleDescription1(string description) { gemsSaleDescription1 = description; }
    public void _SetGemsSaleDescription2(string description) { gemsSaleDescription2 = description; }
    public void _SetEvolutionRarePriceGold(int price) { evolutionRarePriceGold = price; }
    public void _SetEvolutionRarePriceGems(int price) { evolutionRarePriceGems = price; }
    public void _SetEvolutionEpicPriceGold(int price) { evolutionEpicPriceGold = price; }
    public void _SetEvolutionEpicPriceGems(int price) { evolutionEpicPriceGems = price; }
    public void _SetEvolutionLegendaryPriceGold(int price) { evolutionLegendaryPriceGold = price; }
    public void _SetEvolutionLegendaryPriceGems(int price) { evolutionLegendaryPriceGems = price; }
    public void _SetNextUpdateEnabled(bool enabled) { NextUpdateEnabled = enabled; }
    public void _SetNextUpdateDescription(string description) { NextUpdateDescription = description; }
    public void _SetNextUpdateProgress(float progress) { NextUpdateProgress = progress; }
    public void _SetArenaSeason(string season) { ArenaSeason = season; }
    public void _SetValor(int value) { valor = value; }

    public void _SetGenerateNewBazaarDeals(bool generate) { GenerateNewBazaarDeals = generate; }
    public void _SetBazaarDealIDs(int[] ids) { BazaarDealIDs = ids; }
    public void _SetBazaarDealSoldOuts(bool[] soldOuts) { BazaarDealSoldOuts = soldOuts; }
    /// <summary>
    /// Only parsed by EverythingLoaded; setting these later changes nothing until the next load.
    /// </summary>
    public void _SetCardDeckString(string cards) { cardDeckString = cards; }
    public void _SetCardBuildString(string cards) { cardBuildString = cards; }
    public void _SetTokensInBagString(string tokens) { tokensInBagString = tokens; }
    public void _SetGemsDrawnLegendary(bool drawn) { GemsDrawnLegendary = drawn; }
    public void _SetClaimedDailyQuests(int[] quests) { claimedDailyQuests = quests; }
    /// <summary>
    /// Replaces the quest's array, so GetCampaignStars returns this one from now on.
    /// </summary>
    public void _SetCampaignStars(int quest, int[] stars) { campaignStars[quest] = stars; }
    public void _SetStarChestOpened_10(bool opened) { starChestOpened[0] = opened; }
    public void _SetStarChestOpened_20(bool opened) { starChestOpened[1] = opened; }
    public void _SetStarChestOpened_30(bool opened) { starChestOpened[2] = opened; }
    public void _SetStarChestOpened_40(bool opened) { starChestOpened[3] = opened; }
    public void _SetStarChestOpened_50(bool opened) { starChestOpened[4] = opened; }
    public void _SetStarChestOpened_60(bool opened) { starChestOpened[5] = opened; }
    public void _SetStarChestOpened_70(bool opened) { starChestOpened[6] = opened; }
    public void _SetStarChestOpened_80(bool opened) { starChestOpened[7] = opened; }
    public void _SetStarChestOpened_90(bool opened) { starChestOpened[8] = opened; }
    public void _SetStarChestOpened_100(bool opened) { starChestOpened[9] = opened; }
    public void _SetStarChestOpened_110(bool opened) { starChestOpened[10] = opened; }
    public void _SetStarChestOpened_120(bool opened) { starChestOpened[11] = opened; }
    public void _SetStarChestOpened_130(bool opened) { starChestOpened[12] = opened; }
    public void _SetStarChestOpened_140(bool opened) { starChestOpened[13] = opened; }
    public void _SetGoldTributeBonus(int bonus) { GoldTributeBonus = bonus; }
    public void _SetXpTributeBonus(int bonus) { XpTributeBonus = bonus; }
    public void _SetOneTimePurchaseBought_1(bool bought) { oneTimePurchaseBought[0] = bought; }
    public void _SetOneTimePurchaseBought_2(bool bought) { oneTimePurchaseBought[1] = bought; }
    public void _SetOneTimePurchaseBought_3(bool bought) { oneTimePurchaseBought[2] = bought; }
    public void _SetOneTimePurchaseBought_4(bool bought) { oneTimePurchaseBought[3] = bought; }
    public void _SetOneTimePurchaseBought_5(bool bought) { oneTimePurchaseBought[4] = bought; }
    public void _SetOneTimePurchaseBought_6(bool bought) { oneTimePurchaseBought[5] = bought; }
    /// <summary>
    /// The array is held as given, so its length sets which quests IsQuestChestClaimed can report
    /// as claimed.
    /// </summary>
    public void _SetQuestChestsClaimed(bool[] claimed) { questChestsClaimed = claimed; }
    public void _SetTutorialChunkStatuses(string[] statuses) { tutorialChunkStatuses = statuses; }
    public void _SetArenaEntries(int entries) { arenaEntries = entries; }
    public void _SetIsLord(bool isLord) { IsLord = isLord; }
    /// <summary>
    /// Read only by LockCheaterButtons, so a change shows on the buttons when that runs next.
    /// </summary>
    public void _SetCheaterFlag(bool cheater) { cheaterFlag = cheater; }
    public void _SetOfferOffered_Sale90(bool offered) { OfferOffered_Sale90 = offered; }
    public void _SetOfferOffered_2ndMyth(bool offered) { OfferOffered_2ndMyth = offered; }
    public void _SetRubyMineLvl(int lvl) { RubyMineLvl = lvl; }
    public void _SetRubyStorageLvl(int lvl) { RubyStorageLvl = lvl; }
    /// <summary>
    /// The list is held as given; UpdateRaidsMarketSoldOut always builds a copy before adding.
    /// </summary>
    public void _SetRaidsMarketSoldOuts(List<int> soldOuts) { raidsMarketSoldOuts = soldOuts; }
    public void _SetRaidsShieldExpiration(long expiration) { RaidsShieldExpiration = expiration; }
    public void _SetRaidsShieldUnlocked(bool unlocked) { RaidsShieldUnlocked = unlocked; }
    public void _SetRetaliationUnlocked(bool unlocked) { RetaliationUnlocked = unlocked; }
    public void _SetChatStatus(int status) { chatStatus = status; }

    #endregion
}
