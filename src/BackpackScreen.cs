/*
 * Shows the backpack panel, reloading the inventory list each time it opens. It also turns rewards
 * from the code redeemer panel into currency, cards or tokens. Start subscribes RewardCode to the
 * redeemer's OnCodeReward event, and RewardCode maps the numeric reward type to one grant method.
 * Each grant method adds to the player's stores and shows the gain on the shared reward panel.
 * Card and token rewards draw one random entry per unit and add them all to the player's
 * collection in a single batch.
 */
using UnityEngine;
using PlayFab.ClientModels;
using BrivaVia;
using System.Collections.Generic;

public class BackpackScreen : MonoBehaviour
{
	public GameObject panel;
	public CodeRedeemerPanel redeemerPanel;
	public InventoryManager inventory;
	
	private void Start()
	{
		redeemerPanel.OnCodeReward += RewardCode;
	}
	
	public void Show()
	{
		// The refresh runs first and loads asynchronously, so the panel opens showing the loading
		// text until the server replies.
		inventory.RefreshInventory();
		
		panel.SetActive(true);
	}
	
	public void Hide()
	{
		panel.SetActive(false);
	}

	private void RewardCode(int rewardType, int rewardAmount)
	{
		// These codes must match the ones the redeemer panel raises; for example, type 10 with
		// amount 3 gives three random rare cards. An unknown code is only logged, and nothing is
		// granted.
		switch (rewardType)
		{
			case 0: //Gems
				RewardGems(rewardAmount);
				break;
			
			case 1: //Gold
				RewardGold(rewardAmount);
				break;
			
			case 2: //Dust
				RewardDust(rewardAmount);
				break;
			
			case 3: //Food
				RewardFood(rewardAmount);
				break;
			
			case 4: //Tickets
				RewardTickets(rewardAmount);
				break;
			
			case 5: //Ticket shreds
				RewardTicketShreds(rewardAmount);
				break;
			
			case 6: //Free spins
				RewardFreeSpins(rewardAmount);
				break;
				
			case 7: //Ruby
				RewardRuby(rewardAmount);
				break;
			
			case 8: //Common Card
				RewardCard(CARD_RARITY.COMMON, rewardAmount);
				break;
			
			case 9: //Uncommon Card
				RewardCard(CARD_RARITY.UNCOMMON, rewardAmount);
				break;
			
			case 10: //Rare Card
				RewardCard(CARD_RARITY.RARE, rewardAmount);
				break;
			
			case 11: //Epic Card
				RewardCard(CARD_RARITY.EPIC, rewardAmount);
				break;
			
			case 12: //Legendary Card
				RewardCard(CARD_RARITY.LEGENDARY, rewardAmount);
				break;
			
			case 13: //Mythical Card
				RewardCard(CARD_RARITY.MYTHICAL, rewardAmount);
				break;
			
			case 14: //Primal Card
				RewardCard(CARD_RARITY.PRIMAL, rewardAmount);
				break;

			case 15: //Token
				RewardToken(rewardAmount);
				break;
			
			default:
				Debug.Log("Unknown RewardType: " + rewardType);
				break;
		}
	}
	
	private void RewardGems(int amount)
	{
		Lantelin.Currency.Gems.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.GEMS, amount);
	}

	private void RewardGold(int amount)
	{
		Lantelin.Currency.Gold.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.GOLD, amount);
	}
	
	private void RewardDust(int amount)
	{
		Lantelin.Currency.Dust.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.DUST, amount);
	}
	
	private void RewardFood(int amount)
	{
		Lantelin.Currency.Food.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.FOOD, amount);
	}
	
	private void RewardTickets(int amount)
	{
		Lantelin.Currency.Tickets.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.TICKETS, amount);
	}
	
	private void RewardTicketShreds(int amount)
	{
		Lantelin.Currency.TicketShreds.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.TICKET_SHREDS, amount);
	}
	
	private void RewardFreeSpins(int amount)
	{
		Lantelin.Currency.FreeSpins.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.FREE_SPINS, amount);
	}
	
	private void RewardRuby(int amount)
	{
		Lantelin.Currency.Rubies.Amount += amount;
		ImmortalUI.Instance.rewardPanel.ShowCurrency(CurrencyManager.CURRENCY_TYPE.RUBIES, amount);
	}
	
	/// <summary>
	/// Builds amount random cards of the given rarity and shows each one as it is made. It then
	/// adds the whole list to the deck in one call, so an amount of 0 or less adds an empty list.
	/// </summary>
	private void RewardCard(CARD_RARITY rarity, int amount)
	{
		List<CardDefinition> cardsDefList = new List<CardDefinition>();
		for (int i = 0; i < amount; i++)
		{
			Google2u.Cards.rowIds cardRowId = CardFactory.Instance.cardSet.GetRandomCard(rarity, 0);
			Google2u.CardsRow cardRow = Google2u.Cards.Instance.GetRow(cardRowId);
			
			CardDefinition cardDef = CardDefinition.FromData(cardRow._Type, cardRow._Lvl, null);
			
			cardsDefList.Add(cardDef);
			ImmortalUI.Instance.rewardPanel.ShowCard(cardDef);
		}
		
		PlayerCards.Instance.AddCardsToDeck(cardsDefList, true);
	}

	/// <summary>
	/// Follows the same pattern as RewardCard, but for tokens held in an array sized by amount; a
	/// negative amount makes the array allocation throw.
	/// </summary>
	private void RewardToken(int amount)
	{
		var tokenDefs = new TokenDefinition[amount];
		for (int i = 0; i < amount; i++)
		{
			var tokenRowId = TokenFactory.Instance.tokenSet.GetRandomToken(0);
			var tokenRow = Google2u.Tokens.Instance.GetRow(tokenRowId);
			
			var tokenDef = TokenDefinition.FromData(tokenRow._Type, tokenRow._Lvl);

			tokenDefs[i] = tokenDef;
			ImmortalUI.Instance.rewardPanel.ShowToken(tokenDef);
		}
		
		PlayerTokens.Instance.AddTokensInBag(tokenDefs, true);
	}
}
