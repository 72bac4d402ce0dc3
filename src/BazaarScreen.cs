/*
 * Builds and saves a row of bazaar deals (bazaarDealsCount, 8 by default) inside a
 * CenterHorizontalLayout. On Start, and again whenever PlayFabMaster raises NewDayStarted, Refresh
 * does one of two things. It either rolls a fresh set slot by slot, saves the IDs and sold-out
 * flags and clears the generate flag, or it rebuilds the saved set from stored IDs and flags. Both
 * paths go through CreateBazaarDeals, which destroys the current deal objects and fills every slot
 * from a prefab-supplier delegate and a sold-out delegate. A random roll shares
 * currentlyDealsForWatchingAds and the dealers' DealAlreadyUsed flags across slots, so slots are
 * filled in index order.
 */
using BrivaVia;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class BazaarScreen : MonoBehaviour {

    public GameObject panel;

    /// <summary>
    /// Cap on video-priced deals in one roll, and slot 0 always counts toward it. With the default
    /// 3, at most two more can come from the weighted branch before later slots are forced to
    /// non-video deals.
    /// </summary>
    public int maxDealsForWatchingAds = 3;
    /// <summary>
    /// Reset to 0 at the start of each fresh roll and raised while slots are filled. Restoring
    /// deals from saved data does not touch it.
    /// </summary>
    private int currentlyDealsForWatchingAds;

    public CenterHorizontalLayout deals;

    /// <summary>
    /// Checked in array order: the first dealer with an unused deal takes the next slot after slot
    /// 0.
    /// </summary>
    public AbstractSpecialBazaarDealer[] specialDealers;

    public BazaarDealItem[] bazaarDeals;
    /// <summary>
    /// Weighted picker over the bazaarDeals prefabs, built once in Start. Every random pick in this
    /// class draws from it.
    /// </summary>
    private WeightedRandom<BazaarDeal> wR;

    private int bazaarDealsCount = 8;
    /// <summary>
    /// Saved IDs and sold-out flags, indexed by slot. Only RecreateBazaarDeals sets them and only
    /// its delegates read them, so each must hold at least bazaarDealsCount entries.
    /// </summary>
    private int[] dealIDs;
    private bool[] soldOuts;

    /// <summary>
    /// Returns the prefab for a slot index. CreateBazaarDeals calls it once per slot in ascending
    /// order.
    /// </summary>
    private delegate BazaarDeal BazaarDealPrefabSupplier(int index);

    /// <summary>
    /// Returns the sold-out state to give the instance at that slot index.
    /// </summary>
    private delegate bool SoldOutJudge(int index);

    private void Start () {
        // The picker must exist before Refresh runs, and Refresh is queued just below.
        wR = new WeightedRandom<BazaarDeal>();
        wR.SetWeights(bazaarDeals);

        // A day change rerolls or restores the deals while this screen lives. OnDestroy removes
        // the handler again.
        PlayFabMaster.Instance.NewDayStarted += Refresh;
        // The first build waits until PlayFabMaster reports everything loaded, so Refresh reads
        // its state only after loading.
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Refresh);

    }

    private void OnDestroy () {
        // Skips the unsubscribe when PlayFabMaster no longer exists during teardown.
        if (PlayFabMaster.Instance != null) {
            PlayFabMaster.Instance.NewDayStarted -= Refresh;
        }
    }

    private void Refresh () {
        // This flag chooses between rolling new deals and restoring the saved set.
        if (PlayFabMaster.Instance.GenerateNewBazaarDeals) {
            GenerateNewRandomBazaarDeals();

            // Cleared after the new set has been saved, so the next Refresh restores that set
            // instead of rolling again.
            PlayFabMaster.Instance.UpdateGenerateNewBazaarDeals(false);
        } else {
            RecreateBazaarDeals(PlayFabMaster.Instance.BazaarDealIDs, PlayFabMaster.Instance.BazaarDealSoldOuts);
        }
    }

    public void Show () {
        panel.SetActive(true);

        // Layout runs again each time the panel is activated.
        deals.UpdateLayout();
    }

    public void Hide () {
        panel.SetActive(false);
    }

    private void GenerateNewRandomBazaarDeals () {
        // refresh logic
        foreach (AbstractSpecialBazaarDealer dealer in specialDealers) {
            // Re-arms every special dealer so each one can claim one slot in this roll.
            dealer.DealAlreadyUsed = false;
        }
        currentlyDealsForWatchingAds = 0;
        // Freshly rolled deals never start sold out.
        CreateBazaarDeals((i) => {
            return GetRandomBazaarDealPrefab(i);
        }, (i) => {
            return false;
        });

        // Saves the rolled IDs together with all-false sold-out flags.
        SaveBazaarDeals();
    }

    private BazaarDeal GetRandomBazaarDealPrefab (int index) {
        // Checks run in this order: slot 0 gets a video deal, then the first unused special
        // dealer, then a forced non-video deal once the cap is reached, otherwise a weighted pick.
        // Example with cap 3, no dealers and an ad ready: slot 0 sets the count to 1, and video
        // picks at slots 1 and 2 raise it to 3. Slots 3 to 7 are then non-video.
        BazaarDeal resultDeal = null;
        // Looked up before the index test, so slot 0 ignores any dealer that has a deal.
        AbstractSpecialBazaarDealer dealer = GetSpecialDealerWithDeal();

        // first deal is always for watching ads
        if (index == 0) {
            // Counted even when the call below falls back to a non-video deal.
            currentlyDealsForWatchingAds++;
            resultDeal = GetRandomDealForWatchingAd();

        // some special dealers can have own deals
        } else if (dealer != null) {
            // Marking the dealer used makes GetSpecialDealerWithDeal skip it for the remaining
            // slots of this roll.
            dealer.DealAlreadyUsed = true;
            resultDeal = dealer.GetDeal();

        // check if we can show more deals for watching ads
        } else if (currentlyDealsForWatchingAds >= maxDealsForWatchingAds) {
            resultDeal = GetRandomDealForNotWatchingAd();

        // if we are here, get random prefab
        } else {
            // A weighted pick that may turn out video-priced is allowed only while an ad is ready.
            if (UnityAdsManager.Instance.IsAdReady()) {

                BazaarDeal deal = wR.Next();
                // Only deals carrying a BazaarPrice_Video component raise the count.
                if (IsDealForWatchingAds(deal)) {
                    currentlyDealsForWatchingAds++;
                }
                resultDeal = deal;
            } else {
                Debug.Log("BazaarScreen - GetRandomBazaarDealPrefab() - Ad is not ready. Creating non Ad deal");
                resultDeal = GetRandomDealForNotWatchingAd();
            }
        }

        // An analytics event is sent per randomly rolled slot. Restored deals are not logged.
        LogDealGotten(resultDeal);
        return resultDeal;
    }

    private BazaarDeal GetRandomDealForWatchingAd () {
        if (UnityAdsManager.Instance.IsAdReady()) {
            // Rejection sampling: up to 1000 picks until one is video-priced. If none turns up,
            // one more pick is returned whatever its price.
            for (int i = 0; i < 1000; i++) {  // while can create endless cycle
                BazaarDeal deal = wR.Next();
                if (IsDealForWatchingAds(deal)) {
                    return deal;
                }
            }

            Debug.Log("BazaarScreen - GetRandomDealForWatchingAd() - Too many tries. Creating random deal");
            return wR.Next();
        } else {
            Debug.Log("BazaarScreen - GetRandomDealForWatchingAd() - Ad is not ready. Creating non Ad deal");
            return GetRandomDealForNotWatchingAd();
        }
    }

    private BazaarDeal GetRandomDealForNotWatchingAd () {
        // Same bounded rejection sampling, keeping the first pick that has no BazaarPrice_Video
        // component.
        for (int i = 0; i < 1000; i++) {  // while can create endless cycle
            BazaarDeal deal = wR.Next();
            if (!IsDealForWatchingAds(deal)) {
                return deal;
            }
        }

        Debug.Log("BazaarScreen - GetRandomDealForNotWatchingAd() - Too many tries. Creating random deal");
        return wR.Next();
    }

    private bool IsDealForWatchingAds (BazaarDeal deal) {
        // A deal counts as ad-priced exactly when its prefab carries a BazaarPrice_Video
        // component.
        return deal.GetComponent<BazaarPrice_Video>() != null;
    }

    private AbstractSpecialBazaarDealer GetSpecialDealerWithDeal () {
        // Returns the first dealer in array order that has a deal and has not placed it in this
        // roll, or null.
        foreach (AbstractSpecialBazaarDealer dealer in specialDealers) {
            if (dealer.HasDeal() && !dealer.DealAlreadyUsed) {
                return dealer;
            }
        }
        return null;
    }

    /// <summary>
    /// Rebuilds the slots from saved arrays without changing the ad counter or the dealer flags.
    /// </summary>
    private void RecreateBazaarDeals (int[] dealIDs, bool[] soldOuts) {
        this.dealIDs = dealIDs;
        this.soldOuts = soldOuts;

        CreateBazaarDeals((i) => {
            return GetBazaarDealPrefabByID(i);

        }, (i) => {
            return this.soldOuts[i];
        });
    }

    private BazaarDeal GetBazaarDealPrefabByID (int index) {
        // normal deals
        foreach (BazaarDealItem it in bazaarDeals) {
            if (it.item.DealID == dealIDs[index]) {
                return it.item;
            }
        }

        // special dealers
        foreach (AbstractSpecialBazaarDealer dealer in specialDealers) {
            if (dealer.GetDeal().DealID == dealIDs[index]) {
                return dealer.GetDeal();
            }
        }

        Debug.LogWarning("Unknown DealID: " + dealIDs[index]);
        return bazaarDeals[0].item; // we need to return some object to insantiate
    }


    /// <summary>
    /// Destroys the previous deal objects, then instantiates bazaarDealsCount prefabs in slot
    /// order. For each slot the supplier runs before the sold-out judge, and layout runs once at
    /// the end.
    /// </summary>
    private void CreateBazaarDeals (BazaarDealPrefabSupplier bazaarDealPrefabSupplier, SoldOutJudge soldOutJudge) {
        ClearAllDeals();

        for (int i = 0; i < bazaarDealsCount; i++) {
            BazaarDeal deal = Instantiate(bazaarDealPrefabSupplier(i));

            // GetBazaarDealIDs and GetSoldOuts read targetObjects by slot index, so they rely on
            // this registration order.
            deals.AddTargetObject(deal.transform, true);


            // Set on the new instance, not on the prefab.
            deal.SoldOut = soldOutJudge(i);
        }

        deals.UpdateLayout();
    }

    private void ClearAllDeals () {
        // Destroys the GameObjects first, then empties the layout's target list.
        foreach (Transform tr in deals.targetObjects) {
            Destroy(tr.gameObject);
        }

        deals.ClearTargets();
    }

    /// <summary>
    /// Reads IDs and sold-out flags from the live deal instances in layout order and passes both
    /// arrays to PlayFabMaster.
    /// </summary>
    public void SaveBazaarDeals () {
        int[] ids = this.GetBazaarDealIDs();
        bool[] soldOuts = this.GetSoldOuts();

        PlayFabMaster.Instance.UpdateBazaarDeals(ids, soldOuts);
    }

    private int[] GetBazaarDealIDs () {
        int[] result = new int[bazaarDealsCount];

        for (int i = 0; i < bazaarDealsCount; i++) {
            result[i] = deals.targetObjects[i].GetComponent<BazaarDeal>().DealID;
        }

        return result;
    }

    private bool[] GetSoldOuts () {
        bool[] result = new bool[bazaarDealsCount];

        for (int i = 0; i < bazaarDealsCount; i++) {
            result[i] = deals.targetObjects[i].GetComponent<BazaarDeal>().SoldOut;
        }

        return result;
    }


    /// <summary>
    /// Sends a custom analytics event only for a non-null deal with a name. The name becomes the
    /// DealType parameter.
    /// </summary>
    private void LogDealGotten (BazaarDeal deal) {
        if (deal != null && !String.IsNullOrEmpty(deal.dealName)) {
            Analytics.CustomEvent("BazaarDeal.Gotten", new Dictionary<string, object> {
                    { "DealType", deal.dealName }
                });
        }
    }

    /// <summary>
    /// Same event shape as LogDealGotten, sent under the Bought event name.
    /// </summary>
    public void LogDealBought (BazaarDeal deal) {
        if (deal != null && !String.IsNullOrEmpty(deal.dealName)) {
            Analytics.CustomEvent("BazaarDeal.Bought", new Dictionary<string, object> {
                    { "DealType", deal.dealName }
                });
        }
    }
}
