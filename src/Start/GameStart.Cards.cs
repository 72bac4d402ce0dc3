/*
 * Sets up the factory's card prefabs and the immortal UI's reward panel and card description
 * screen. BuildCardPrefabs gives the factory a preview card, the battle card built by
 * BattleCardPrefab, and one extra ability config whose type is empty. BuildCardScreens pairs each
 * reward icon with its amount text, nests both under the slide-in, and puts a card preview face
 * into both the reward panel and the description screen. Each stat group on the description screen
 * is gathered with its own text and description.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start's part for what shows a card face (CardPreview needs CardDescriptionScreen, which
/// needs BattleCard): the card prefabs, the reward panel and the card description screen.
/// </summary>
public static partial class GameStart
{
    static void BuildCardPrefabs(CardFactory factory)
    {
        factory.cardPrefab = Headless.Prefab<CardUI>("Card").gameObject.AddComponent<CardPreview>();
        factory.battleCardPrefab = BattleCardPrefab();
        // A battle card reads its ability's sprite even without an ability (empty sprite name).
        AbilityConfig none = Headless.Create<AbilityConfig>("NoAbility", factory.transform);
        none.type = string.Empty;
        // Append with ToArray builds a new array one entry longer and puts it on the field: the
        // existing configs keep their order and the empty one goes last.
        factory.abilityConfigs = factory.abilityConfigs.Append(none).ToArray();
    }

    static void BuildCardScreens(ImmortalUI ui)
    {
        RewardPanel reward = ui.rewardPanel = Headless.Create<RewardPanel>("RewardPanel", ui.transform);
        // This array and the one below are paired by index, so their orders must match: eleven
        // icons and eleven amount texts, Gold through Valor.
        GameObject[] rewards = { reward.reward_Gold, reward.reward_Gems, reward.reward_Food, reward.reward_FreeSpins, reward.reward_Dust,
            reward.reward_Ruby, reward.reward_Tickets, reward.reward_TicketShreds, reward.reward_VIP, reward.reward_XP, reward.reward_Valor };
        Text[] amounts = { reward.amount_Gold, reward.amount_Gems, reward.amount_Food, reward.amount_FreeSpins, reward.amount_Dust,
            reward.amount_Ruby, reward.amount_Tickets, reward.amount_TicketShreds, reward.amount_VIP, reward.amount_XP, reward.amount_Valor };
        for (int i = 0; i < rewards.Length; i++)
        {
            // Each amount text goes under its icon first, then the icon goes under the slide-in,
            // so the amount moves with its icon.
            amounts[i].transform.SetParent(rewards[i].transform, false);
            rewards[i].transform.SetParent(reward.rewardSlideIn.transform, false);
        }
        reward.cardFace = Headless.Create<CardUI>("CardFace", reward.cardGO.transform).gameObject.AddComponent<CardPreview>();
        reward.tokenFace = Headless.Create<TokenUI>("TokenFace", reward.tokenGO.transform).gameObject.AddComponent<TokenPreview>();
        PanelHolding(reward.rewardScaleUp, reward.cardGO.transform, reward.tokenGO.transform, reward.tokenNameText);
        // The panel holds the slide-in, the scale-up and the tappable button, and the scale-up
        // already holds the card, the token and the token name.
        PanelHolding(reward.panel, reward.rewardSlideIn.transform, reward.rewardScaleUp.transform, reward.rewardTappableButton);

        CardDescriptionScreen description = ui.cardDescriptionScreen = Headless.Create<CardDescriptionScreen>("CardDescriptionScreen", ui.transform);
        description.cardFace = Headless.Create<CardUI>("CardFace", description.transform).gameObject.AddComponent<CardPreview>();
        PanelHoldingAll(description, description.panel);
        PanelHolding(description.armorGO, description.armorText, description.armorDescription);
        PanelHolding(description.shieldGO, description.shieldText, description.shieldDescription);
        PanelHolding(description.thornsGO, description.thornsText, description.thornsDescription);
        PanelHolding(description.lifeLeechGO, description.lifeLeechText, description.lifeLeechDescription);
        PanelHolding(description.tauntBreakerGO, description.tauntBreakerDescription);
    }
}
