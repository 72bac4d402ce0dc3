/*
 * Queues reward presentations and plays them one at a time. Currency, XP and valor rewards become
 * slide-in calls that carry one flag per reward type and an amount; cards and tokens become
 * scale-up calls. Each call is enqueued, and FlushQueue shows it only when nothing is on screen.
 * Tapping runs RewardTapped, which starts the hide animation. When that wait ends,
 * rewardCurrentlyShown is cleared and the next queued call is shown, or else the panel is
 * deactivated. Short coroutines keep the tap button non-interactable right after each show and
 * each tap.
 */
using BrivaVia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RewardPanel : MonoBehaviour
{
	// =======================================================================================
	// VARIABLES
	// =======================================================================================
	
	public GameObject panel;
	
	// BASIC REWARD
	public GameObject reward_Gold;
	/// <summary>
	/// One GameObject per reward type. A slide-in show activates only the one whose flag is set and
	/// turns all the others off.
	/// </summary>
	public GameObject reward_Gems;
	public GameObject reward_Food;
    public GameObject reward_FreeSpins;
    public GameObject reward_Dust;
    public GameObject reward_Ruby;
    public GameObject reward_Tickets;
    public GameObject reward_TicketShreds;
    public GameObject reward_VIP;
    public GameObject reward_XP;
    public GameObject reward_Valor;

    /// <summary>
    /// All eleven texts are overwritten with the same formatted amount on every slide-in show,
    /// whichever reward type is active.
    /// </summary>
    public Text amount_Gold;
	public Text amount_Gems;
	public Text amount_Food;
    public Text amount_FreeSpins;
    public Text amount_Dust;
    public Text amount_Ruby;
    public Text amount_Tickets;
    public Text amount_TicketShreds;
    public Text amount_VIP;
    public Text amount_XP;
    public Text amount_Valor;

    // CARD
    public GameObject cardGO;	
	public GameObject tokenGO;

	/// <summary>
	/// Filled in by a scale-up show. cardGO and tokenGO are toggled independently by null checks,
	/// and the public entry points pass only one of the two definitions.
	/// </summary>
	public CardPreview cardFace;
	public TokenPreview tokenFace;
	public Text tokenNameText;
	
	// =======================================================================================
	// VARIABLES SCALE UP ANIMATION
	// =======================================================================================
	public Animator rewardAnimator;
	// Keep track to prevent trigger HideScaleUp while SlideUp animation is not done yet
	private bool rewardCurrentlyShown = false;
	// Button used to tapped on when shown. Propper call to RewardTapped
	public Button rewardTappableButton;
	/// <summary>
	/// Containers for the two presentation styles; each show activates one and deactivates the
	/// other.
	/// </summary>
	public GameObject rewardSlideIn;
	public GameObject rewardScaleUp;
	/// <summary>
	/// Records the style of the call on screen, because hiding uses a different animator trigger
	/// and wait for each style.
	/// </summary>
	private bool lastShowWasScaleUp;
	
	// Reward show calls are queued. On tap event, next reward is shown
	private Queue<ShowCall> showCallQueue = new Queue<ShowCall>();
	
	/// <summary>
	/// One queued presentation. Slide-in calls use the show flags and amount; scale-up calls read
	/// only cardToShow and tokenToShow.
	/// </summary>
	private class ShowCall
	{
        // True - Scale UP
        // False - slide in
        public bool scaleUpReward;
		
		public bool showGold;
        public bool showGems;
        public bool showFood;
        public bool showFreeSpins;
        public bool showDust;
        public bool showRuby;
        public bool showXP;
        public bool showValor;
        public bool showTickets;
        public bool showVIP;
        public bool showTicketShreds;

        /// <summary>
        /// Left at 0 by scale-up calls, which do not read it.
        /// </summary>
        public int amount;
		public CardDefinition cardToShow;
		public TokenDefinition tokenToShow;
	}

	// =======================================================================================
	// METHODS
	// =======================================================================================

    public void ShowXP(int amount)
    {
        // XP and valor do not go through ShowCurrency, but they build the same slide-in call and
        // set only their own flag.
        Show(false, false, false, false, false, false, false, false, false, true, false, amount);
    }

    public void ShowValor(int amount)
    {
        Show(false, false, false, false, false, false, false, false, false, false, true, amount);
    }

    public void ShowCurrency(CurrencyManager.CURRENCY_TYPE type, int amount)
    {
        // Each case sets exactly one flag, at the position that matches Show's parameter order. An
        // unlisted type is only logged and nothing is queued.
        switch (type)
        {
            case CurrencyManager.CURRENCY_TYPE.GOLD:
                Show(true, false, false, false, false, false, false, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.GEMS:
                Show(false, true, false, false, false, false, false, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.FOOD:
                Show(false, false, true, false, false, false, false, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.FREE_SPINS:
                Show(false, false, false, true, false, false, false, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.DUST:
                Show(false, false, false, false, true, false, false, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.RUBIES:
                Show(false, false, false, false, false, true, false, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.TICKETS:
                Show(false, false, false, false, false, false, true, false, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.TICKET_SHREDS:
                Show(false, false, false, false, false, false, false, true, false, false, false, amount);
                break;
            case CurrencyManager.CURRENCY_TYPE.VIP:
                Show(false, false, false, false, false, false, false, false, true, false, false, amount);
                break;
            default:
                Debug.Log("Unknown CURRENCY_TYPE: " + type.ToString());
                break;
        }
    }

    /// <summary>
    /// Flags are copied by name, so this parameter order need not match ShowCall's field order. It
    /// must match the positional arguments in the callers above.
    /// </summary>
    private void Show(
        bool showGold, bool showGems, bool showFood, bool showFreeSpins, 
        bool showDust, bool showRuby, bool showTickets, bool showTicketShreds, 
        bool showVIP, bool showXP, bool showValor, int amount) 
    {
        ShowCall showCall = new ShowCall();
        // Always a slide-in call; only ShowCardToken builds scale-up calls.
        showCall.scaleUpReward = false;
        showCall.showGold = showGold;
        showCall.showGems = showGems;
        showCall.showFood = showFood;
        showCall.showFreeSpins = showFreeSpins;
        showCall.showDust = showDust;
        showCall.showRuby = showRuby;
        showCall.showTickets = showTickets;
        showCall.showTicketShreds = showTicketShreds;
        showCall.showVIP = showVIP;
        showCall.showXP = showXP;
        showCall.showValor = showValor;
        showCall.amount = amount;

        this.showCallQueue.Enqueue(showCall);
        // Flushing right after enqueueing shows this call at once when the panel is idle.
        // Otherwise the call waits until the current one has been hidden.
        this.FlushQueue();
    }

    public void ShowCard(CardDefinition cardToShow)
	{
		ShowCardToken(cardToShow, null);
	}
	
	public void ShowToken(TokenDefinition tokenToShow)
	{
		ShowCardToken(null, tokenToShow);
	}

	/// <summary>
	/// Either argument may be null, and the matching preview is then hidden.
	/// </summary>
	private void ShowCardToken(CardDefinition cardToShow, TokenDefinition tokenToShow)
	{
        ShowCall showCall = new ShowCall();
        showCall.scaleUpReward = true;
        showCall.cardToShow = cardToShow;
        showCall.tokenToShow = tokenToShow;

        this.showCallQueue.Enqueue(showCall);
        this.FlushQueue();		
	}

    private void FlushQueue()
    {
        // Takes at most one call per flush. The rest wait until HideCoroutine flushes again.
        if (!this.rewardCurrentlyShown && this.showCallQueue.Count > 0)
        {
            ShowCall showCall = this.showCallQueue.Dequeue();
            this.PerformShowCall(showCall);
        }
    }

	private void PerformShowCall(ShowCall showCall)
	{
        // Set before any UI work, so Show calls made during this presentation only enqueue.
        this.rewardCurrentlyShown = true;
        this.rewardSlideIn.SetActive(!showCall.scaleUpReward);
        this.rewardScaleUp.SetActive(showCall.scaleUpReward);
		this.lastShowWasScaleUp = showCall.scaleUpReward;

		// A scale-up fills the card and token previews and blocks taps for 0.5 seconds. A slide-in
		// fills the currency-style rewards and blocks taps for 0.3 seconds.
		if (showCall.scaleUpReward) 
		{
			// CARD IN REWARD
			if (showCall.cardToShow != null) 
			{
                // Type and level are joined into an enum member name, e.g. Type RAT with Lvl 0
                // gives "RAT_0".
                string cardTypeAndLvlName = showCall.cardToShow.Type + "_" + showCall.cardToShow.Lvl;

                // Parse rowID from card def type and lvl
                Google2u.Cards.rowIds rowId;
                try
                {
                    rowId = (Google2u.Cards.rowIds)Enum.Parse(typeof(Google2u.Cards.rowIds), cardTypeAndLvlName);
                }
                catch (ArgumentException)
                {
                    // Enum.Parse throws ArgumentException when no member has that name. The card
                    // then falls back to RAT_0 and the name is logged, instead of the show
                    // failing.
                    rowId = Google2u.Cards.rowIds.RAT_0;
                    Debug.Log("Unknown RowID: " + cardTypeAndLvlName + ". Using RAT_0");
                }


                //==============
                this.cardFace.CanShowDescription = false;				
				this.cardFace.RowID = rowId;
				// The card's own token definitions go to the preview together with its row.
				this.cardFace.Tokens = showCall.cardToShow.TokenDefinitions;
				
            	this.cardGO.SetActive(true);
			}
			else 
			{
            	this.cardGO.SetActive(false);
			}

			// TOKEN IN REWARD
			if (showCall.tokenToShow != null)
			{
                // Built the same way as the card name: token type, an underscore, then the level.
                string tokenTypeAndLvlName = showCall.tokenToShow.Type + "_" + showCall.tokenToShow.Lvl;

                // Parse rowID from token def type and lvl
                Google2u.Tokens.rowIds rowId;
                try
                {
                    rowId = (Google2u.Tokens.rowIds)Enum.Parse(typeof(Google2u.Tokens.rowIds), tokenTypeAndLvlName);
                }
                catch (ArgumentException)
                {
                    // Same fallback as for cards, using SWIFTNESS_0 when the token name is
                    // unknown.
                    rowId = Google2u.Tokens.rowIds.SWIFTNESS_0;
                    Debug.Log("Unknown RowID: " + tokenTypeAndLvlName + ". Using SWIFTNESS_0");
                }

				//==============
                this.tokenFace.CanShowDescription = false;				
				this.tokenFace.RowID = rowId;
				// The name is read from the preview only after RowID has been assigned.
				this.tokenNameText.text = tokenFace.TokenName;

            	this.tokenGO.SetActive(true);
			}
			else 
			{
            	this.tokenGO.SetActive(false);	
			}

			// Animation
			rewardAnimator.SetTrigger("ShowScaleUp");

			// Tap fail-safe
			this.DisableRewardTapping(0.5f);

			// Sound
			AudioMaster.Instance.PlayRewardScaleUp();
		} 
		else 
		{
            // Formatted once and reused for every amount text.
            string amount = BrivaVia.Lantelin.Utils.GetFormatedAmount(showCall.amount);
            this.amount_Gold.text = amount;
            this.amount_Gems.text = amount;
            this.amount_Food.text = amount;
            this.amount_FreeSpins.text = amount;
            this.amount_Dust.text = amount;
            this.amount_Ruby.text = amount;
            this.amount_Tickets.text = amount;
            this.amount_TicketShreds.text = amount;
            this.amount_VIP.text = amount;
            this.amount_XP.text = amount;
            this.amount_Valor.text = amount;

            // The flagged reward objects are activated and the rest are turned off, so a previous
            // call's reward type does not remain visible.
            this.reward_Gold.SetActive(showCall.showGold);
            this.reward_Gems.SetActive(showCall.showGems);
            this.reward_Food.SetActive(showCall.showFood);
            this.reward_FreeSpins.SetActive(showCall.showFreeSpins);
            this.reward_Dust.SetActive(showCall.showDust);
            this.reward_Ruby.SetActive(showCall.showRuby);
            this.reward_Tickets.SetActive(showCall.showTickets);
            this.reward_TicketShreds.SetActive(showCall.showTicketShreds);
            this.reward_VIP.SetActive(showCall.showVIP);
            this.reward_XP.SetActive(showCall.showXP);
            this.reward_Valor.SetActive(showCall.showValor);

            // Animation
            rewardAnimator.SetTrigger("Show");

            // Tap fail-safe
            this.DisableRewardTapping(0.3f);

            // Sound
            AudioMaster.Instance.PlayRewardSlideIn();
        }

		// Activated after the content is set up, for both styles.
		this.panel.SetActive(true);
	}
	
	private void Hide()
	{
		// Runs as a coroutine so the next queued call waits for the hide animation's delay.
		StartCoroutine(HideCoroutine());
	}
	
	private IEnumerator HideCoroutine()
	{
		// A scale-up is released after 0.01 seconds and a slide-in after 0.5 seconds; only then
		// may the next call be shown.
		if (lastShowWasScaleUp) 
		{
			rewardAnimator.SetTrigger("HideScaleUp");
			yield return new WaitForSeconds(0.01f);
		} 
		else 
		{
			rewardAnimator.SetTrigger("Hide");
			yield return new WaitForSeconds(0.5f);
		}
		
		// Keeping track of animation that **was** in progress
		rewardCurrentlyShown = false;
		
		// Show next queued item if any, or hide whole panel
		if (this.showCallQueue.Count > 0) 
		{
			// FlushQueue shows the next call while the panel stays active, so the panel is
			// deactivated only when the queue is empty.
			FlushQueue();
		} 
		else 
		{
			this.panel.SetActive(false);
		}
	}

	// ============================
	// CALLED FROM KEYBOARD
	// ============================
	public void RewardTapped()
	{
		// Taps are blocked for 0.01 seconds after a scale-up and 0.5 seconds after a slide-in.
		// These match the waits in HideCoroutine, so the button cannot be tapped again before the
		// hide wait ends.
		if (lastShowWasScaleUp) 
		{
			this.DisableRewardTapping(0.01f);
		} 
		else 
		{
			this.DisableRewardTapping(0.5f);
		}

		Hide();
	}
	
	/// <summary>
	/// Each call starts its own coroutine. Whichever finishes first sets the button interactable
	/// again, even while a longer one is still waiting.
	/// </summary>
	private void DisableRewardTapping(float delay)
	{
		StartCoroutine(DisableRewardTappingCoroutine(delay));
	}
	
	private IEnumerator DisableRewardTappingCoroutine(float delay)
	{
		rewardTappableButton.interactable = false;
		yield return new WaitForSeconds(delay);
		rewardTappableButton.interactable = true;
	}
}
