/*
 * Shows one currency balance in a UI text. It subscribes to that currency's CurrencyChanged event
 * in Start, unsubscribes in OnDestroy, and takes the currency from the inspector flags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BrivaVia {
    public class CurrencyLabel : MonoBehaviour {
        public Text text;
        private Currency currencyToShow;

        public bool gold;
        public bool gems = true;
        public bool food;
        public bool freeSpins;
        public bool tickets;
        public bool ticketShreds;
        public bool dust;
        public bool rubyMine;
        public bool rubies;

        private void Start() {
            currencyToShow = GetCurrencyToShow();
            currencyToShow.CurrencyChanged += Refresh;
            Refresh();
        }

        private void OnDestroy() {
            if (currencyToShow != null)
                currencyToShow.CurrencyChanged -= Refresh;
        }

        /// <summary>
        /// The flags are checked in a fixed order and the first one set wins. Because gems defaults
        /// to true, turning on gold alone still shows gold, since gold is checked first. Showing
        /// food needs gems cleared. With no flag set the result is null.
        /// </summary>
        private Currency GetCurrencyToShow() {
            if (gold)
                return Lantelin.Currency.Gold;
            if (gems)
                return Lantelin.Currency.Gems;
            if (food)
                return Lantelin.Currency.Food;
            if (freeSpins)
                return Lantelin.Currency.FreeSpins;
            if (tickets)
                return Lantelin.Currency.Tickets;
            if (ticketShreds)
                return Lantelin.Currency.TicketShreds;
            if (dust)
                return Lantelin.Currency.Dust;
            if (rubyMine)
                return Lantelin.Currency.RubyMine;
            if (rubies)
                return Lantelin.Currency.Rubies;

            return null;
        }

        private void Refresh() {
            text.text = Lantelin.Utils.GetFormatedAmount(currencyToShow.Amount);
        }
    }
}
