/*
 * Keeps a set of named offers, each expiring at a moment in server time, and stores them in
 * PlayFab user data as an ID list plus one expiration key per offer. On login, UserDataReceived
 * rebuilds the dictionary from those keys. CreateOffer fetches server time asynchronously, then
 * adds or replaces the offer and saves the whole set. Expired offers are pruned before every save
 * and before the most urgent offer is picked, and the expiry check depends on the soft server time
 * from Lantelin.ServerTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia {
    /// <remarks>
    /// There can only be one TimeLimitedOffer for each ID.
    /// 
    /// Don't use this when you want to remove existing offers before they expire.
    /// Currently you have to wait until they expire since they are not getting saved until you
    /// create new OfferID and save it with 'SaveOffers()', which doesn't save removed offers due to them becomming expired and filtered out.
    /// Offers need to be saved in order to remain in playerdata through sessions.
    /// </remarks>

    public class TimeLimitedOffer {

        /// <summary>
        /// Private, so offers can only be built through Create.
        /// </summary>
        private TimeLimitedOffer() {

        }

        public string ID { get; private set; }
        public DateTime ExpirationTime { get; private set; }

        internal static TimeLimitedOffer Create(string ID, DateTime expirationTime) {
            return new TimeLimitedOffer { ID = ID, ExpirationTime = expirationTime };
        }

        public bool Expired {
            get {
                // Until soft server time is initialized an offer never counts as expired, so
                // pruning keeps everything. Once time is initialized an offer expires strictly
                // after its expiration moment, and at that exact moment it is still live.
                if (Lantelin.ServerTime.IsSoftServerTimeInitialized) {
                    DateTime now = Lantelin.ServerTime.GetSoftServerTime();
                    return DateTime.Compare(now, ExpirationTime) > 0;
                }
                else {
                    return false;
                }
            }
        }

        public void ExpireNow() {
            // DateTime.MinValue is earlier than any server time, so Expired turns true once server
            // time is available and the next prune drops the offer.
            ExpirationTime = DateTime.MinValue;
        }

        /// <summary>
        /// Returns 0 when offer has expired.
        /// </summary>
        public int GetSecondsUntilExpire() {
            // Unlike Expired, this makes no initialization check. The cast truncates, so an expiry
            // 90.7 seconds away gives 90.
            DateTime now = Lantelin.ServerTime.GetSoftServerTime();
            return (DateTime.Compare(now, ExpirationTime) > 0) ? 0 : (int)ExpirationTime.Subtract(now).TotalSeconds;
        }      

    }

    public class TimeLimitedOfferManager : MonoBehaviour, IPlayFabLoginParticipantUser {

        /// <summary>
        /// Holds the pending creation while the server time call is in flight; a second CreateOffer
        /// overwrites these, and a callback that runs after the overwrite uses the later values.
        /// </summary>
        string newOffer_ID;
        int newOffer_seconds;
        System.Action<TimeLimitedOffer> newOffer_action;

        /// <summary>
        /// The stored value is the IDs, each followed by ';', for example "sale;bundle;".
        /// </summary>
        string key_IDs = "TimeLimitedOfferIDs";

        /// <summary>
        /// Keyed by offer ID, so there is at most one offer per ID and a new offer replaces the old
        /// one.
        /// </summary>
        Dictionary<string, TimeLimitedOffer> offers = new Dictionary<string, TimeLimitedOffer>();

        public void UserDataReceived(GetUserDataResult result) {
            // An absent or empty ID list leaves the dictionary untouched, and loaded offers are
            // merged over what is held rather than clearing it first.
            if (result.Data.ContainsKey(key_IDs) && !string.IsNullOrEmpty(result.Data[key_IDs].Value)) {                
                LoadOffers(ParseIDs(result.Data[key_IDs].Value), result);
            }
        }

        string[] ParseIDs(string stringIDs) {
            // RemoveEmptyEntries drops the empty piece after the trailing ';', so "a;b;" yields
            // two IDs.
            return stringIDs.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        void LoadOffers(string[] ids, GetUserDataResult result) {           
            foreach (string id in ids) {
                TimeLimitedOffer offer = LoadOffer(id, result);
                if (offers.ContainsKey(id)) {
                    offers[id] = offer;
                } else {
                    offers.Add(id, offer);
                }
            }
        }

        TimeLimitedOffer LoadOffer(string id, GetUserDataResult result) {
            string key_expiration = CreateOfferExpirationKey(id);
            // An ID with no expiration key gets DateTime.MinValue and is treated as expired once
            // server time is known. The stored value is ToBinary output, which FromBinary restores
            // along with its DateTimeKind.
            DateTime expirationTime = DateTime.MinValue;
            if (result.Data.ContainsKey(key_expiration)) {
                expirationTime = DateTime.FromBinary(long.Parse(result.Data[key_expiration].Value));
            }
            return TimeLimitedOffer.Create(id, expirationTime);
        }

        /// <summary>
        /// Call it when TimeLimitedOffers need to be saved in player data.        
        /// TimeLimitedOffers should saved after any creation/change in TimeLimitedOffer.
        /// </summary>
        public void SaveOffers() {
            // Pruning first keeps expired offers out of the saved ID list.
            RemoveExpiredOffers();
            UpdateUserDataRequest r = new UpdateUserDataRequest();
            r.Data = new Dictionary<string, string>();
            r.Data.Add(key_IDs, CreateOffersIDsKey());
            foreach (string id in offers.Keys) {                
                // The ToBinary long is written as decimal text, which matches the long.Parse and
                // FromBinary in LoadOffer.
                r.Data.Add(CreateOfferExpirationKey(id), "" + offers[id].ExpirationTime.ToBinary());
            }
            r.Permission = UserDataPermission.Public;
            // The busy flag raised here is lowered in both callbacks.
            Lantelin.TriggerIsBusy(true);
            PlayFabClientAPI.UpdateUserData(r, SaveOffersSuccess, SaveOffersFailure);
        }

        string CreateOffersIDsKey() {
            string s = string.Empty;
            foreach (string id in offers.Keys) {
                s += id + ";";
            }
            return s;
        }

        string CreateOfferExpirationKey(string id) {
            return "TimeLimitedOffer_" + id + "_expiration";
        }

        void SaveOffersSuccess(UpdateUserDataResult result) {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("TimeLimitedOfferManager - SaveOffersSuccess - Offers successfuly saved");
        }

        void SaveOffersFailure(PlayFabError error) {
            Lantelin.TriggerIsBusy(false);
            Debug.Log("TimeLimitedOfferManager - SaveOffersFailure - Offers failed to save");
            Lantelin.TriggerPlayFabError();
        }

        void RemoveExpiredOffers() {
            // IDs are collected first and removed in a second pass because a Dictionary cannot be
            // changed while its keys are being enumerated.
            List<string> expired = new List<string>();
            foreach (string id in offers.Keys) {
                if (offers[id].Expired) {
                    expired.Add(id);
                }
            }
            foreach (string id in expired) {
                offers.Remove(id);
            }
        }

        public List<string> GetOfferIDs() {
            return new List<string>(offers.Keys);
        }        

        public bool ContainsOfferID(string id) {
            return offers.ContainsKey(id);
        }

        /// <returns>
        /// Returns null if offer doesn't exist.
        /// </returns>
        public TimeLimitedOffer GetOfferByID(string id) {
            if (offers.ContainsKey(id)) {
                return offers[id];
            }
            else {
                return null;
            }
        }

        /// <param name="secondsToExpire">
        /// Must be positive non-zero number.
        /// </param>
        /// <param name="OnCreated">
        /// Called when conversion between client to playfab server time is done.        
        /// </param>
        public void CreateOffer(string id, int secondsToExpire, System.Action<TimeLimitedOffer> OnCreated = null) {
            // A zero or negative duration is rejected at once, and OnCreated receives null without
            // any server call.
            if (secondsToExpire > 0) {
                newOffer_ID = id;
                newOffer_seconds = secondsToExpire;
                newOffer_action = OnCreated;
                Lantelin.ServerTime.GetServerTime(OnServerTime);                
            }
            else {
                Debug.LogError("Seconds to expire must be positive non-zero.");
                if (OnCreated != null) {
                    OnCreated(null);
                }
            }
        }

        void OnServerTime(DateTime? serverTime) {
            // A null server time means the lookup failed, so the caller gets null and nothing is
            // stored. On success the expiry is server time plus the seconds, for example 12:00:00
            // plus 3600 gives 13:00:00, and the callback runs once the save request is sent, not
            // after it completes.
            if (serverTime != null) {
                TimeLimitedOffer newOffer = TimeLimitedOffer.Create(newOffer_ID, ((DateTime)serverTime).AddSeconds(newOffer_seconds));
                if (offers.ContainsKey(newOffer_ID)) {
                    offers[newOffer_ID] = newOffer;
                }
                else {
                    offers.Add(newOffer_ID, newOffer);
                }

                SaveOffers();

                if (newOffer_action != null) {
                    newOffer_action(newOffer);
                }

            }
            else if (newOffer_action != null) {
                newOffer_action(null);
            }
        }

        /// <summary>
        /// Returns null if there are no offers present.
        /// </summary>
        public TimeLimitedOffer GetMostUrgentOffer() {

            RemoveExpiredOffers();
            
            TimeLimitedOffer offer = null;
            // Strict less-than keeps the first offer met on a tie, and with no offers the loop
            // never runs and null is returned.
            int seconds = int.MaxValue;
            foreach (string id in offers.Keys) {
                if (offers[id].GetSecondsUntilExpire() < seconds) {
                    seconds = offers[id].GetSecondsUntilExpire();
                    offer = offers[id];
                }
            }            

            return offer;
        }

        }
}
