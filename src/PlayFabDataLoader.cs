/*
 * Loads a player's account info and statistics from PlayFab, and turns the title-wide and
 * per-player key/value data it is given into typed settings on the PlayFabMaster singleton. Load
 * starts two independent asynchronous requests. Each success handler stores its values, sets its
 * own flag and calls TryPassGate_PFLoadDone, which raises PFLoadDone only once both flags are set,
 * whichever reply lands first. A failure only logs and hands off to
 * PlayFabMaster.HandlePlayFabError, leaving its flag unset. TitleDataReceived and UserDataReceived
 * parse every value, with a fallback default, before calling any setter, and the private Parse
 * helpers turn ';'-separated strings into arrays or lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no game data of its own beyond the two load flags; everything it reads is written into
/// PlayFabMaster.Instance through its underscore-prefixed setters.
/// </summary>
public class PlayFabDataLoader : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser
{
    /// <summary>
    /// Raised with no arguments once both the account info reply and the statistics reply have
    /// succeeded. Subscribe before calling Load, because the replies arrive asynchronously and the
    /// event is not replayed for late subscribers.
    /// </summary>
    public event Action PFLoadDone;

    /// <summary>
    /// Set only by the matching success handler and never cleared in this class, so after one
    /// complete load every later success callback raises PFLoadDone again.
    /// </summary>
    private bool key_accountInfoLoaded = false;
    private bool key_userStatisticsLoaded = false;


    /// <summary>
    /// Fires both requests without waiting on either. Their replies may come back in any order,
    /// which is why completion is tracked with two flags rather than by call order.
    /// </summary>
    public void Load()
    {
        GetAccountInfo();
        LoadPlayerStatistics();
    }


	/// <summary>
	/// The request carries no identifiers, so PlayFab answers for the player the client is
	/// currently logged in as.
	/// </summary>
	private void GetAccountInfo()
	{
		var request = new GetAccountInfoRequest();

		PlayFabClientAPI.GetAccountInfo (request, GetAccountInfoSuccess, GetAccountInfoFail);
	}
		
	private void GetAccountInfoSuccess(GetAccountInfoResult result)
	{
        // A null or empty display name skips _SetPlayerName entirely, so PlayFabMaster keeps
        // whatever name it held before this reply.
        if(!String.IsNullOrEmpty(result.AccountInfo.TitleInfo.DisplayName))
        {
            PlayFabMaster.Instance._SetPlayerName(result.AccountInfo.TitleInfo.DisplayName);
        }        

        // The PlayFab ID is stored unconditionally, unlike the display name above.
        PlayFabMaster.Instance._SetPlayerID(result.AccountInfo.PlayFabId);

        // The flag must be set before the gate check, otherwise this reply would not count toward
        // completion if it is the second of the two to arrive.
        key_accountInfoLoaded = true;
        TryPassGate_PFLoadDone();
	}

	private void GetAccountInfoFail(PlayFabError error)
	{
		Debug.Log ("GetAccountInfo failed. Error: "+error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);

        // The load flag stays false on this path, so PFLoadDone is not raised by this load; any
        // retry or error screen is up to HandlePlayFabError.
        PlayFabMaster.Instance.HandlePlayFabError();
	}

    private void LoadPlayerStatistics()
    {
        // An empty request returns every statistic of the logged-in player, and the needed one is
        // picked out by name in the success handler.
        var request = new GetUserStatisticsRequest();

        PlayFabClientAPI.GetUserStatistics ( request, GetUserStatisticsSuccess, GetUserStatisticsFail ); 
    }

    private void GetUserStatisticsSuccess( GetUserStatisticsResult result ) 
    {
        // The statistic name depends on PlayFabMaster's ArenaSeason at the moment this reply
        // arrives. For example, a season of "S4" looks up "S4_Valor".
        string valorStatName = PlayFabMaster.Instance.ArenaSeason + "_Valor";

        // A player with no entry for this season's statistic gets 0 instead of a
        // KeyNotFoundException from the dictionary indexer.
        int valor = result.UserStatistics.ContainsKey(valorStatName) ? result.UserStatistics[valorStatName] : 0;

        PlayFabMaster.Instance._SetValor(valor);

        key_userStatisticsLoaded = true;
        TryPassGate_PFLoadDone();
    }

    private void GetUserStatisticsFail( PlayFabError error )
    {
        Debug.Log("PlayFabDataLoader - GetUserStatisticsFail failed. Error: " + error.Error.ToString( ) + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);

        PlayFabMaster.Instance.HandlePlayFabError();
    }

    /// <summary>
    /// Called from both success handlers. It raises the event only when both flags are true, so the
    /// first reply to arrive does nothing here and the second one raises it.
    /// </summary>
    void TryPassGate_PFLoadDone()
    {
        if(key_accountInfoLoaded && key_userStatisticsLoaded)
        {
            // An event with no subscribers is null in C#, and invoking it directly would throw a
            // NullReferenceException.
            if(PFLoadDone != null)
            {
                PFLoadDone();
            }
        }
    }


    /// <summary>
    /// Builds a new list on every call. It names the same thirty keys that TitleDataReceived reads,
    /// one for one.
    /// </summary>
    public List<string> GetTitleDataKeys()
    {
        return new List<string>()
        {
            "SpinPriceGems",
            "SpinPriceGemsAdd",
            "CasinoEnabled",
            "BazaarEnabled",
            "BackpackEnabled",
            "AchievementsEnabled",
            "ArenaEnabled",
            "RaidsEnabled",
            "BountyHunterEnabled",
            "CardDraw1PriceGems",
            "CardDraw5PriceGems",
            "CardDraw1PriceGold",
            "CardDraw5PriceGold",
            "CardDraw1PriceTickets",
            "CardDraw5PriceTickets",
            "TokenDrawPriceTickets",
            "TokenDrawPriceGems",
            "GemsSaleMult",
            "GemsSaleDescription1",
            "GemsSaleDescription2",
            "EvolutionRareGoldPrice",
            "EvolutionRareGemsPrice",
            "EvolutionEpicGoldPrice",
            "EvolutionEpicGemsPrice",
            "EvolutionLegendaryGoldPrice",
            "EvolutionLegendaryGemsPrice",
            "NextUpdate_Enabled",
            "NextUpdate_Description",
            "NextUpdate_Progress",
            "Arena_Season"
        };
    }


    /// <summary>
    /// All thirty values are parsed before the first setter runs. If a stored value is malformed,
    /// int.Parse or bool.Parse throws FormatException and PlayFabMaster is left unchanged by this
    /// call. Each missing key falls back to the default after the colon.
    /// </summary>
    public void TitleDataReceived( GetTitleDataResult result )
    {
        // int.Parse follows the device's current culture. Plain digit strings such as "150" read
        // the same on every locale, and both spin values default to 100 when absent.
        int spinPriceGemsInit = result.Data.ContainsKey("SpinPriceGems") ? int.Parse(result.Data["SpinPriceGems"]) : 100;
        int spinPriceGemsAdd = result.Data.ContainsKey("SpinPriceGemsAdd") ? int.Parse(result.Data["SpinPriceGemsAdd"]) : 100;

        // The feature switches default to true, so a feature stays on unless title data turns it
        // off. bool.Parse accepts "true" or "False" in any letter case, but it rejects "1" and
        // "yes".
        bool casinoEnabled = result.Data.ContainsKey("CasinoEnabled") ? bool.Parse(result.Data["CasinoEnabled"]) : true;
        bool bazaarEnabled = result.Data.ContainsKey("BazaarEnabled") ? bool.Parse(result.Data["BazaarEnabled"]) : true;
        bool backpackEnabled = result.Data.ContainsKey("BackpackEnabled") ? bool.Parse(result.Data["BackpackEnabled"]) : true;
        bool achievementsEnabled = result.Data.ContainsKey("AchievementsEnabled") ? bool.Parse(result.Data["AchievementsEnabled"]) : true;
        bool arenaEnabled = result.Data.ContainsKey("ArenaEnabled") ? bool.Parse(result.Data["ArenaEnabled"]) : true;
        bool raidsEnabled = result.Data.ContainsKey("RaidsEnabled") ? bool.Parse(result.Data["RaidsEnabled"]) : true;
        bool bountyHunterEnabled = result.Data.ContainsKey("BountyHunterEnabled") ? bool.Parse(result.Data["BountyHunterEnabled"]) : true;

        // Every card draw, token draw and evolution price falls back to 999999 when its key is
        // absent.
        int cardDraw1PriceGems = result.Data.ContainsKey("CardDraw1PriceGems") ? int.Parse(result.Data["CardDraw1PriceGems"]) : 999999;
        int cardDraw5PriceGems = result.Data.ContainsKey("CardDraw5PriceGems") ? int.Parse(result.Data["CardDraw5PriceGems"]) : 999999;
        int cardDraw1PriceGold = result.Data.ContainsKey("CardDraw1PriceGold") ? int.Parse(result.Data["CardDraw1PriceGold"]) : 999999;
        int cardDraw5PriceGold = result.Data.ContainsKey("CardDraw5PriceGold") ? int.Parse(result.Data["CardDraw5PriceGold"]) : 999999;
        int cardDraw1PriceTickets = result.Data.ContainsKey("CardDraw1PriceTickets") ? int.Parse(result.Data["CardDraw1PriceTickets"]) : 999999;
        int cardDraw5PriceTickets = result.Data.ContainsKey("CardDraw5PriceTickets") ? int.Parse(result.Data["CardDraw5PriceTickets"]) : 999999;

        // Title data writes decimals with a dot, so they are read the same whatever the device's
        // locale. A missing multiplier of 1 means no sale.
        float gemsSaleMult = result.Data.ContainsKey("GemsSaleMult") ? float.Parse(result.Data["GemsSaleMult"], CultureInfo.InvariantCulture) : 1f;
        // Both sale texts fall back to an empty string and are passed on unparsed.
        string gemsSaleDescription1 = result.Data.ContainsKey("GemsSaleDescription1") ? result.Data["GemsSaleDescription1"] : string.Empty;
        string gemsSaleDescription2 = result.Data.ContainsKey("GemsSaleDescription2") ? result.Data["GemsSaleDescription2"] : string.Empty;

        int tokenDrawPriceTickets = result.Data.ContainsKey("TokenDrawPriceTickets") ? int.Parse(result.Data["TokenDrawPriceTickets"]) : 999999;
        int tokenDrawPriceGems = result.Data.ContainsKey("TokenDrawPriceGems") ? int.Parse(result.Data["TokenDrawPriceGems"]) : 999999;

        int evolutionRareGoldPrice = result.Data.ContainsKey("EvolutionRareGoldPrice") ? int.Parse(result.Data["EvolutionRareGoldPrice"]) : 999999;
        int evolutionRareGemsPrice = result.Data.ContainsKey("EvolutionRareGemsPrice") ? int.Parse(result.Data["EvolutionRareGemsPrice"]) : 999999;
        int evolutionEpicGoldPrice = result.Data.ContainsKey("EvolutionEpicGoldPrice") ? int.Parse(result.Data["EvolutionEpicGoldPrice"]) : 999999;
        int evolutionEpicGemsPrice = result.Data.ContainsKey("EvolutionEpicGemsPrice") ? int.Parse(result.Data["EvolutionEpicGemsPrice"]) : 999999;
        int evolutionLegendaryGoldPrice = result.Data.ContainsKey("EvolutionLegendaryGoldPrice") ? int.Parse(result.Data["EvolutionLegendaryGoldPrice"]) : 999999;
        int evolutionLegendaryGemsPrice = result.Data.ContainsKey("EvolutionLegendaryGemsPrice") ? int.Parse(result.Data["EvolutionLegendaryGemsPrice"]) : 999999;

        // Unlike the feature switches above, this switch defaults to false when the key is absent.
        bool nextUpdateEnabled = result.Data.ContainsKey("NextUpdate_Enabled") ? bool.Parse(result.Data["NextUpdate_Enabled"]) : false;
        string nextUpdateDescription = result.Data.ContainsKey("NextUpdate_Description") ? result.Data["NextUpdate_Description"] : string.Empty;
        // As with the sale multiplier, the invariant culture makes "0.75" read as 0.75 even on a
        // device whose locale uses a comma as the decimal separator. A missing key gives 0.
        float nextUpdateProgress = result.Data.ContainsKey("NextUpdate_Progress") ? float.Parse(result.Data["NextUpdate_Progress"], CultureInfo.InvariantCulture) : 0f;

        // The season is kept as a raw string. GetUserStatisticsSuccess builds the valor statistic
        // name from PlayFabMaster's ArenaSeason.
        string arenaSeason = result.Data.ContainsKey("Arena_Season") ? result.Data["Arena_Season"] : string.Empty;



        // Setters start only after every parse above has succeeded, so PlayFabMaster never
        // receives part of a title data update from one call.
        PlayFabMaster.Instance._SetSpinPriceGemsInit( spinPriceGemsInit );
        PlayFabMaster.Instance._SetSpinPriceGemsAdd( spinPriceGemsAdd );

        PlayFabMaster.Instance._SetCasinoEnabled( casinoEnabled );
        PlayFabMaster.Instance._SetBazaarEnabled( bazaarEnabled );
        PlayFabMaster.Instance._SetBackpackEnabled( backpackEnabled );
        PlayFabMaster.Instance._SetAchievementsEnabled( achievementsEnabled );
        PlayFabMaster.Instance._SetArenaEnabled( arenaEnabled );
        PlayFabMaster.Instance._SetRaidsEnabled( raidsEnabled );
        PlayFabMaster.Instance._SetBountyHunterEnabled( bountyHunterEnabled );

        PlayFabMaster.Instance._SetCardDraw1PriceGems( cardDraw1PriceGems );
        PlayFabMaster.Instance._SetCardDraw5PriceGems( cardDraw5PriceGems );
        PlayFabMaster.Instance._SetCardDraw1PriceGold( cardDraw1PriceGold );
        PlayFabMaster.Instance._SetCardDraw5PriceGold( cardDraw5PriceGold );
        PlayFabMaster.Instance._SetCardDraw1PriceTickets( cardDraw1PriceTickets );
        PlayFabMaster.Instance._SetCardDraw5PriceTickets( cardDraw5PriceTickets );

        PlayFabMaster.Instance._SetTokenDrawPriceTickets( tokenDrawPriceTickets );
        PlayFabMaster.Instance._SetTolenDrawPriceGems( tokenDrawPriceGems );

        PlayFabMaster.Instance._SetGemsSaleMult( gemsSaleMult );

        PlayFabMaster.Instance._SetGemsSaleDescription1( gemsSaleDescription1 );
        PlayFabMaster.Instance._SetGemsSaleDescription2( gemsSaleDescription2 );
        
        PlayFabMaster.Instance._SetEvolutionRarePriceGold( evolutionRareGoldPrice );
        PlayFabMaster.Instance._SetEvolutionRarePriceGems( evolutionRareGemsPrice );
        PlayFabMaster.Instance._SetEvolutionEpicPriceGold( evolutionEpicGoldPrice );
        PlayFabMaster.Instance._SetEvolutionEpicPriceGems( evolutionEpicGemsPrice );
        PlayFabMaster.Instance._SetEvolutionLegendaryPriceGold( evolutionLegendaryGoldPrice );
        PlayFabMaster.Instance._SetEvolutionLegendaryPriceGems( evolutionLegendaryGemsPrice );

        PlayFabMaster.Instance._SetNextUpdateEnabled( nextUpdateEnabled );
        PlayFabMaster.Instance._SetNextUpdateDescription( nextUpdateDescription );
        PlayFabMaster.Instance._SetNextUpdateProgress( nextUpdateProgress );

        PlayFabMaster.Instance._SetArenaSeason( arenaSeason );
    }

    /// <summary>
    /// Each entry in result.Data is a record whose Value string holds the stored data. As in
    /// TitleDataReceived, every value is parsed before the first setter, so one malformed value
    /// throws before PlayFabMaster is touched. The defaults describe a player with no saved data.
    /// </summary>
    public void UserDataReceived( GetUserDataResult result )
    {
        // A player with no saved progress starts at level 1 with 0 experience.
        int playerLevel = result.Data.ContainsKey("PlayerLevel") ? int.Parse(result.Data["PlayerLevel"].Value) : 1;
        int exp = result.Data.ContainsKey("Exp") ? int.Parse(result.Data["Exp"].Value) : 0;

        bool loginRewardEnabled = result.Data.ContainsKey("LoginRewardEnabled") ? bool.Parse(result.Data["LoginRewardEnabled"].Value) : false;
        bool adSpinEnabled = result.Data.ContainsKey("AdSpinEnabled") ? bool.Parse(result.Data["AdSpinEnabled"].Value) : false;
        int spinsSpinned = result.Data.ContainsKey("SpinsSpinned") ? int.Parse(result.Data["SpinsSpinned"].Value) : 0;

        // The IDs and the sold-out flags come from separate keys and separate parsers, so nothing
        // here checks that the two arrays have the same length. A missing key gives an empty
        // array.
        int[] bazaarDealIDs = result.Data.ContainsKey("BazaarDealIDs") ? ParseBazaarDealIDs(result.Data["BazaarDealIDs"].Value) : new int[0];
        bool[] bazaarDealSoldOuts = result.Data.ContainsKey("BazaarDealSoldOuts") ? ParseBazaarDealSoldOuts(result.Data["BazaarDealSoldOuts"].Value) : new bool[0];
        // Defaults to true, so a player without this key gets fresh deals generated.
        bool generateNewBazaarDeals = result.Data.ContainsKey("GenerateNewBazaarDeals") ? bool.Parse(result.Data["GenerateNewBazaarDeals"].Value) : true;

        // The deck, build and token strings are passed on exactly as stored, without splitting,
        // and fall back to an empty string when absent.
        string cardDeckString = result.Data.ContainsKey("CardDeck") ? result.Data["CardDeck"].Value : string.Empty;
        string cardBuildString = result.Data.ContainsKey("CardBuild") ? result.Data["CardBuild"].Value : string.Empty;
        string tokensInBagString = result.Data.ContainsKey("TokensInBag") ? result.Data["TokensInBag"].Value : string.Empty;
        bool gemsDrawnLegendary = result.Data.ContainsKey("GemsDrawnLegendary") ? bool.Parse(result.Data["GemsDrawnLegendary"].Value) : false;

        // A missing key and a null value both end up as an empty array, the latter through
        // ParseClaimedDailyQuests.
        int[] claimedDailyQuests = result.Data.ContainsKey("ClaimedDailyQuests") ? ParseClaimedDailyQuests(result.Data["ClaimedDailyQuests"].Value) : new int[0];

        // A missing key gives fifteen zeros. A stored value gives exactly as many entries as it
        // holds numbers, so "3;2;0" yields {3, 2, 0} of length 3, and readers must not assume a
        // length of 15.
        int[] campaignQuest1_stars = result.Data.ContainsKey("CampaignStars_Quest1") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest1"].Value) : new int[15];
        int[] campaignQuest2_stars = result.Data.ContainsKey("CampaignStars_Quest2") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest2"].Value) : new int[15];
        int[] campaignQuest3_stars = result.Data.ContainsKey("CampaignStars_Quest3") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest3"].Value) : new int[15];
        int[] campaignQuest4_stars = result.Data.ContainsKey("CampaignStars_Quest4") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest4"].Value) : new int[15];
        int[] campaignQuest5_stars = result.Data.ContainsKey("CampaignStars_Quest5") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest5"].Value) : new int[15];
        int[] campaignQuest6_stars = result.Data.ContainsKey("CampaignStars_Quest6") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest6"].Value) : new int[15];
        int[] campaignQuest7_stars = result.Data.ContainsKey("CampaignStars_Quest7") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest7"].Value) : new int[15];
        int[] campaignQuest8_stars = result.Data.ContainsKey("CampaignStars_Quest8") ? ParseCampaignQuestsStar(result.Data["CampaignStars_Quest8"].Value) : new int[15];

        // There are fourteen chest flags, one for each multiple of ten from 10 to 140, and each
        // defaults to false.
        bool starChestOpened_10 = result.Data.ContainsKey("StarChestOpened_10") ? bool.Parse(result.Data["StarChestOpened_10"].Value) : false;
        bool starChestOpened_20 = result.Data.ContainsKey("StarChestOpened_20") ? bool.Parse(result.Data["StarChestOpened_20"].Value) : false;
        bool starChestOpened_30 = result.Data.ContainsKey("StarChestOpened_30") ? bool.Parse(result.Data["StarChestOpened_30"].Value) : false;
        bool starChestOpened_40 = result.Data.ContainsKey("StarChestOpened_40") ? bool.Parse(result.Data["StarChestOpened_40"].Value) : false;
        bool starChestOpened_50 = result.Data.ContainsKey("StarChestOpened_50") ? bool.Parse(result.Data["StarChestOpened_50"].Value) : false;
        bool starChestOpened_60 = result.Data.ContainsKey("StarChestOpened_60") ? bool.Parse(result.Data["StarChestOpened_60"].Value) : false;
        bool starChestOpened_70 = result.Data.ContainsKey("StarChestOpened_70") ? bool.Parse(result.Data["StarChestOpened_70"].Value) : false;
        bool starChestOpened_80 = result.Data.ContainsKey("StarChestOpened_80") ? bool.Parse(result.Data["StarChestOpened_80"].Value) : false;
        bool starChestOpened_90 = result.Data.ContainsKey("StarChestOpened_90") ? bool.Parse(result.Data["StarChestOpened_90"].Value) : false;
        bool starChestOpened_100 = result.Data.ContainsKey("StarChestOpened_100") ? bool.Parse(result.Data["StarChestOpened_100"].Value) : false;
        bool starChestOpened_110 = result.Data.ContainsKey("StarChestOpened_110") ? bool.Parse(result.Data["StarChestOpened_110"].Value) : false;
        bool starChestOpened_120 = result.Data.ContainsKey("StarChestOpened_120") ? bool.Parse(result.Data["StarChestOpened_120"].Value) : false;
        bool starChestOpened_130 = result.Data.ContainsKey("StarChestOpened_130") ? bool.Parse(result.Data["StarChestOpened_130"].Value) : false;
        bool starChestOpened_140 = result.Data.ContainsKey("StarChestOpened_140") ? bool.Parse(result.Data["StarChestOpened_140"].Value) : false;

        // Both tribute bonuses default to 0 when absent.
        int goldTributeBonus = result.Data.ContainsKey("GoldTributeBonus") ? int.Parse(result.Data["GoldTributeBonus"].Value) : 0;
        int xpTributeBonus = result.Data.ContainsKey("XpTributeBonus") ? int.Parse(result.Data["XpTributeBonus"].Value) : 0;

        // All six purchase flags default to false, so a player without the key is treated as not
        // having bought the item.
        bool oneTimePurchaseBought_1 = result.Data.ContainsKey("OneTimePurchaseBought_1") ? bool.Parse(result.Data["OneTimePurchaseBought_1"].Value) : false;
        bool oneTimePurchaseBought_2 = result.Data.ContainsKey("OneTimePurchaseBought_2") ? bool.Parse(result.Data["OneTimePurchaseBought_2"].Value) : false;
        bool oneTimePurchaseBought_3 = result.Data.ContainsKey("OneTimePurchaseBought_3") ? bool.Parse(result.Data["OneTimePurchaseBought_3"].Value) : false;
        bool oneTimePurchaseBought_4 = result.Data.ContainsKey("OneTimePurchaseBought_4") ? bool.Parse(result.Data["OneTimePurchaseBought_4"].Value) : false;
        bool oneTimePurchaseBought_5 = result.Data.ContainsKey("OneTimePurchaseBought_5") ? bool.Parse(result.Data["OneTimePurchaseBought_5"].Value) : false;
        bool oneTimePurchaseBought_6 = result.Data.ContainsKey("OneTimePurchaseBought_6") ? bool.Parse(result.Data["OneTimePurchaseBought_6"].Value) : false;

        // Same length rule as the campaign stars: fifteen false values when the key is missing,
        // otherwise one entry per stored value.
        bool[] questChestsClaimed = result.Data.ContainsKey("QuestChests_Claimed") ? ParseQuestChestsClaimed(result.Data["QuestChests_Claimed"].Value) : new bool[15];

        // An absent key or a null value both give an empty array, so readers can loop over it
        // without a null check.
        string[] tutorialChunks = result.Data.ContainsKey("Tutorial_Chunks") ? ParseTutorialChunks( result.Data["Tutorial_Chunks"].Value) : new string[0];

        int arenaEntries = result.Data.ContainsKey("ArenaEntries") ? int.Parse(result.Data["ArenaEntries"].Value) : 0;
        bool arenaRewardClaimed = result.Data.ContainsKey("ArenaRewardClaimed") ? bool.Parse(result.Data["ArenaRewardClaimed"].Value) : false;

        // Unlike most flags in this method, IsLord defaults to true when the key is absent.
        bool isLord = result.Data.ContainsKey("IsLord") ? bool.Parse(result.Data["IsLord"].Value) : true;

        bool cheaterFlag = result.Data.ContainsKey("CheaterFlag") ? bool.Parse(result.Data["CheaterFlag"].Value) : false;

        bool offerOffered_Sale90 = result.Data.ContainsKey("OfferOffered_Sale90") ? bool.Parse(result.Data["OfferOffered_Sale90"].Value) : false;
        bool offerOffered_2ndMyth = result.Data.ContainsKey("OfferOffered_2ndMyth") ? bool.Parse(result.Data["OfferOffered_2ndMyth"].Value) : false;

        // Both ruby levels start at 1 rather than 0 when absent.
        int rubyMineLvl = result.Data.ContainsKey("RubyMineLvl") ? int.Parse(result.Data["RubyMineLvl"].Value) : 1;
        int rubyStorageLvl = result.Data.ContainsKey("RubyStorageLvl") ? int.Parse(result.Data["RubyStorageLvl"].Value) : 1;

        // Returns an empty list, never null, both when the key is absent and when its value is
        // null.
        List<int> raidsSoldOuts = result.Data.ContainsKey("RaidsMarketSoldOuts") ? ParseRaidsMarketSoldOuts(result.Data["RaidsMarketSoldOuts"].Value) : new List<int>();

        // The value is stored in the 64-bit form produced by DateTime.ToBinary and passed on
        // without conversion. A missing key gives DateTime.MinValue in that same form, the
        // earliest time that can be represented.
        long raidsShieldExpriration = result.Data.ContainsKey("RaidsShieldExpiration") ? long.Parse(result.Data["RaidsShieldExpiration"].Value) : DateTime.MinValue.ToBinary();
        bool raidsShieldUnlocked = result.Data.ContainsKey("RaidsShieldUnlocked") ? bool.Parse(result.Data["RaidsShieldUnlocked"].Value) : false;
        bool retaliationUnlocked = result.Data.ContainsKey("RetaliationUnlocked") ? bool.Parse(result.Data["RetaliationUnlocked"].Value) : false;

        // Stored as a plain integer and defaults to 0 when absent.
        int chatStatus = result.Data.ContainsKey("ChatStatus") ? int.Parse( result.Data["ChatStatus"].Value ) : 0;


        // From here on only setters run, in the same grouping as the parses above, except that the
        // bazaar regeneration flag is set before the two deal arrays.
        PlayFabMaster.Instance._SetPlayerLevel( playerLevel );
        PlayFabMaster.Instance._SetExp( exp );

        PlayFabMaster.Instance._SetLoginRewardEnabled( loginRewardEnabled );
        PlayFabMaster.Instance._SetAdSpinEnabled( adSpinEnabled );
        PlayFabMaster.Instance._SetSpinsSpinned( spinsSpinned );

        PlayFabMaster.Instance._SetGenerateNewBazaarDeals( generateNewBazaarDeals );
        PlayFabMaster.Instance._SetBazaarDealIDs( bazaarDealIDs );
        PlayFabMaster.Instance._SetBazaarDealSoldOuts( bazaarDealSoldOuts );

        PlayFabMaster.Instance._SetCardDeckString( cardDeckString );
        PlayFabMaster.Instance._SetCardBuildString( cardBuildString );
        PlayFabMaster.Instance._SetTokensInBagString( tokensInBagString );
        PlayFabMaster.Instance._SetGemsDrawnLegendary( gemsDrawnLegendary );

        PlayFabMaster.Instance._SetClaimedDailyQuests( claimedDailyQuests );

        // The first argument is the 1-based quest number, matching the N in the
        // CampaignStars_QuestN key the array was read from.
        PlayFabMaster.Instance._SetCampaignStars( 1, campaignQuest1_stars );
        PlayFabMaster.Instance._SetCampaignStars( 2, campaignQuest2_stars );
        PlayFabMaster.Instance._SetCampaignStars( 3, campaignQuest3_stars );
        PlayFabMaster.Instance._SetCampaignStars( 4, campaignQuest4_stars );
        PlayFabMaster.Instance._SetCampaignStars( 5, campaignQuest5_stars );
        PlayFabMaster.Instance._SetCampaignStars( 6, campaignQuest6_stars );
        PlayFabMaster.Instance._SetCampaignStars( 7, campaignQuest7_stars );
        PlayFabMaster.Instance._SetCampaignStars( 8, campaignQuest8_stars );

        PlayFabMaster.Instance._SetStarChestOpened_10( starChestOpened_10 );
        PlayFabMaster.Instance._SetStarChestOpened_20( starChestOpened_20 );
        PlayFabMaster.Instance._SetStarChestOpened_30( starChestOpened_30 );
        PlayFabMaster.Instance._SetStarChestOpened_40( starChestOpened_40 );
        PlayFabMaster.Instance._SetStarChestOpened_50( starChestOpened_50 );
        PlayFabMaster.Instance._SetStarChestOpened_60( starChestOpened_60 );
        PlayFabMaster.Instance._SetStarChestOpened_70( starChestOpened_70 );
        PlayFabMaster.Instance._SetStarChestOpened_80( starChestOpened_80 );
        PlayFabMaster.Instance._SetStarChestOpened_90( starChestOpened_90 );
        PlayFabMaster.Instance._SetStarChestOpened_100( starChestOpened_100 );
        PlayFabMaster.Instance._SetStarChestOpened_110( starChestOpened_110 );
        PlayFabMaster.Instance._SetStarChestOpened_120( starChestOpened_120 );
        PlayFabMaster.Instance._SetStarChestOpened_130( starChestOpened_130 );
        PlayFabMaster.Instance._SetStarChestOpened_140( starChestOpened_140 );

        PlayFabMaster.Instance._SetGoldTributeBonus( goldTributeBonus );
        PlayFabMaster.Instance._SetXpTributeBonus( xpTributeBonus );

        PlayFabMaster.Instance._SetOneTimePurchaseBought_1( oneTimePurchaseBought_1 );
        PlayFabMaster.Instance._SetOneTimePurchaseBought_2( oneTimePurchaseBought_2 );
        PlayFabMaster.Instance._SetOneTimePurchaseBought_3( oneTimePurchaseBought_3 );
        PlayFabMaster.Instance._SetOneTimePurchaseBought_4( oneTimePurchaseBought_4 );
        PlayFabMaster.Instance._SetOneTimePurchaseBought_5( oneTimePurchaseBought_5 );
        PlayFabMaster.Instance._SetOneTimePurchaseBought_6( oneTimePurchaseBought_6 );

        PlayFabMaster.Instance._SetQuestChestsClaimed( questChestsClaimed );

        PlayFabMaster.Instance._SetTutorialChunkStatuses( tutorialChunks );

        PlayFabMaster.Instance._SetArenaEntries( arenaEntries );
        PlayFabMaster.Instance._SetArenaRewardClaimed( arenaRewardClaimed );

        PlayFabMaster.Instance._SetIsLord( isLord );

        PlayFabMaster.Instance._SetCheaterFlag( cheaterFlag );

        PlayFabMaster.Instance._SetOfferOffered_Sale90( offerOffered_Sale90 );
        PlayFabMaster.Instance._SetOfferOffered_2ndMyth( offerOffered_2ndMyth );

        PlayFabMaster.Instance._SetRubyMineLvl( rubyMineLvl );
        PlayFabMaster.Instance._SetRubyStorageLvl( rubyStorageLvl );

        // Passed as a List rather than an array, which matches the type ParseRaidsMarketSoldOuts
        // builds.
        PlayFabMaster.Instance._SetRaidsMarketSoldOuts( raidsSoldOuts );

        PlayFabMaster.Instance._SetRaidsShieldExpiration( raidsShieldExpriration );
        PlayFabMaster.Instance._SetRaidsShieldUnlocked( raidsShieldUnlocked );

        PlayFabMaster.Instance._SetRetaliationUnlocked( retaliationUnlocked );

        PlayFabMaster.Instance._SetChatStatus( chatStatus );
    }

 
    /// <summary>
    /// Splits on ';' and keeps empty segments, so every segment must be an integer. For example,
    /// "12;7;30" gives {12, 7, 30}, but "12;;30" or a trailing ';' leaves an empty segment that
    /// int.Parse rejects.
    /// </summary>
    private int[] ParseBazaarDealIDs(string bazaarDealIDs)
    {
        string[] split = bazaarDealIDs.Split(';');
        int[] toReturn = new int[split.Length];

        for(int i = 0; i < split.Length; ++i)
        {           
            toReturn[i] = int.Parse(split[i]);
        }

        return toReturn;
    }

    /// <summary>
    /// Follows the same splitting rule as ParseBazaarDealIDs, keeping empty segments, and parses
    /// each segment with bool.Parse. For example, "false;true" gives {false, true}.
    /// </summary>
    private bool[] ParseBazaarDealSoldOuts(string bazaarDealSoldOuts)
    {
        string[] split = bazaarDealSoldOuts.Split(';');
        bool[] toReturn = new bool[split.Length];

        for(int i = 0; i < split.Length; ++i)
        {
          toReturn[i] = bool.Parse(split[i]);
        }

        return toReturn; 
    }

    /// <summary>
    /// A null value gives an empty array. Empty segments are dropped, so "4;;9;" gives {4, 9} and
    /// an empty string gives a zero-length array.
    /// </summary>
    private int[] ParseClaimedDailyQuests(string claimedDailyQuests)
    {
        if (claimedDailyQuests == null)
        {
            return new int[0];
        }

        string[] quests = claimedDailyQuests.Split(new char[]{ ';' }, StringSplitOptions.RemoveEmptyEntries);
        int[] result = new int[quests.Length];

        for(int i = 0; i < quests.Length; ++i)
        {
            result[i] = int.Parse( quests[i] );
        }

        return result;
    }

    /// <summary>
    /// A null value gives fifteen zeros, the same as a missing key in UserDataReceived. Otherwise
    /// the result has one entry per non-empty segment, for example "1;3;2" gives {1, 3, 2}.
    /// </summary>
    private int[] ParseCampaignQuestsStar(string campaignStars)
    {
        if(campaignStars == null)
        {
            return new int[15];
        }

        string[] sStars = campaignStars.Split(new char[]{ ';' }, StringSplitOptions.RemoveEmptyEntries);
        int[] iStars = new int[sStars.Length];

        for(int i = 0; i < sStars.Length; i++)
        {
            iStars[i] = int.Parse(sStars[i]);
        }

        return iStars;
    }

    /// <summary>
    /// A null value gives fifteen false values, matching the missing-key default. Otherwise each
    /// non-empty segment goes through bool.Parse, for example "true;false" gives {true, false}.
    /// </summary>
    private bool[] ParseQuestChestsClaimed(string questChestsStr)
    {
        if(questChestsStr == null)
        {
            return new bool[15];
        }

        string[] sQuestChests = questChestsStr.Split(new char[]{ ';' }, StringSplitOptions.RemoveEmptyEntries);
        bool[] bQuestChests = new bool[sQuestChests.Length];

        for(int i = 0; i < sQuestChests.Length; i++)
        {
            bQuestChests[i] = bool.Parse(sQuestChests[i]);
        }

        return bQuestChests;
    }

    /// <summary>
    /// No per-entry parsing is done. Empty segments are dropped, so "a;;b" gives {"a", "b"}.
    /// </summary>
    private string[] ParseTutorialChunks(string tutorialsStr)
    {
        if(tutorialsStr == null)
        {
            return new string[0];
        }

        return tutorialsStr.Split(new char[]{ ';' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The list is created up front, so a null input returns an empty list rather than null. For
    /// example, "5;12;" gives [5, 12].
    /// </summary>
    private List<int> ParseRaidsMarketSoldOuts(string soldOutsStr)
    {
        List<int> lSoldOuts = new List<int>();

        if(soldOutsStr != null)
        {
            string[] sSoldOuts = soldOutsStr.Split(new char[]{ ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach(string sSoldOut in sSoldOuts)
            {
                lSoldOuts.Add( int.Parse(sSoldOut) );
            }
        }

        return lSoldOuts;
    }
}
