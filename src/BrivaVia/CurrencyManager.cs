/*
 * Holds the ten currency components and keeps their balances in step with the PlayFab inventory.
 * GetCurrency maps the enum to the matching field. As a login participant, InventoryReceived
 * copies each balance from the inventory result into its currency via _SetAmount.
 * RefreshCurrencies fetches the inventory again on demand and reports success or failure through a
 * stored callback.
 */
using System;
using UnityEngine;

namespace BrivaVia {
    public class CurrencyManager : MonoBehaviour, IPlayFabLoginParticipantInventory {
        public enum CURRENCY_TYPE {
            GOLD,
            GEMS,
            FOOD,
            FREE_SPINS,
            TICKETS,
            DUST,
            RUBY_MINE,
            RUBIES,
            TICKET_SHREDS,
            VIP
        }

        public Currency Gold;
        public Currency Gems;
        public Currency Food;
        public Currency FreeSpins;
        public Currency Tickets;
        public Currency TicketShreds;
        public Currency Dust;
        public Currency RubyMine;
        public Currency Rubies;
        public Currency VIP;

        /// <summary>
        /// Holds only the latest callback: a second RefreshCurrencies call before the first reply
        /// replaces the earlier callback, so both replies report to the newer one.
        /// </summary>
        private Action<bool> OnRefreshed;

        public Currency GetCurrency(CURRENCY_TYPE type) {
            switch (type) {
                case CURRENCY_TYPE.GOLD:
                    return Gold;

                case CURRENCY_TYPE.GEMS:
                    return Gems;

                case CURRENCY_TYPE.FOOD:
                    return Food;

                case CURRENCY_TYPE.FREE_SPINS:
                    return FreeSpins;

                case CURRENCY_TYPE.TICKETS:
                    return Tickets;

                case CURRENCY_TYPE.DUST:
                    return Dust;

                case CURRENCY_TYPE.RUBY_MINE:
                    return RubyMine;

                case CURRENCY_TYPE.RUBIES:
                    return Rubies;

                case CURRENCY_TYPE.TICKET_SHREDS:
                    return TicketShreds;

                case CURRENCY_TYPE.VIP:
                    return VIP;
            }

            // Reached only for values outside the declared members, such as a cast integer;
            // callers then get null.
            Debug.LogWarning("Unknown CURRENCY_TYPE: " + type);
            return null;
        }

        /// <summary>
        /// Indexes the currency dictionary by each currency's code, so all ten codes must be
        /// present. A missing code makes the indexer throw, and the currencies after it keep their
        /// old values. Going through _SetAmount means no add or subtract requests are sent.
        /// </summary>
        public void InventoryReceived(PlayFab.ClientModels.GetUserInventoryResult result) {
            Gold._SetAmount(result.VirtualCurrency[Gold.virtualCurrencyName]);
            Gems._SetAmount(result.VirtualCurrency[Gems.virtualCurrencyName]);
            Food._SetAmount(result.VirtualCurrency[Food.virtualCurrencyName]);
            FreeSpins._SetAmount(result.VirtualCurrency[FreeSpins.virtualCurrencyName]);
            Tickets._SetAmount(result.VirtualCurrency[Tickets.virtualCurrencyName]);
            TicketShreds._SetAmount(result.VirtualCurrency[TicketShreds.virtualCurrencyName]);
            Dust._SetAmount(result.VirtualCurrency[Dust.virtualCurrencyName]);
            RubyMine._SetAmount(result.VirtualCurrency[RubyMine.virtualCurrencyName]);
            Rubies._SetAmount(result.VirtualCurrency[Rubies.virtualCurrencyName]);
            VIP._SetAmount(result.VirtualCurrency[VIP.virtualCurrencyName]);
        }

        public void RefreshCurrencies(Action<bool> onRefreshed) {
            OnRefreshed = onRefreshed;

            var request = new PlayFab.ClientModels.GetUserInventoryRequest();
            PlayFab.PlayFabClientAPI.GetUserInventory(request, GetUserInventorySuccess, GetUserInventoryFail);
        }

        private void GetUserInventorySuccess(PlayFab.ClientModels.GetUserInventoryResult result) {
            InventoryReceived(result);

            if (OnRefreshed != null)
                OnRefreshed.Invoke(true);
        }

        /// <summary>
        /// Error details are dropped; only false is reported, and nothing happens when no callback
        /// was given.
        /// </summary>
        private void GetUserInventoryFail(PlayFab.PlayFabError error) {
            if (OnRefreshed != null)
                OnRefreshed.Invoke(false);
        }
    }
}
