using UnityEngine;

/// <summary>
/// The start's part for what shows a card face (CardPreview needs CardDescriptionScreen, which
/// needs BattleCard): the card prefabs, the reward panel and the card description screen. This
/// file joins the build with the battle classes.
/// </summary>
public static partial class GameStart
{
    static partial void BuildCardPrefabs(CardFactory factory)
    {
        factory.cardPrefab = Headless.Prefab<CardUI>("Card").gameObject.AddComponent<CardPreview>();
        factory.battleCardPrefab = Headless.Prefab<CardUI>("BattleCard").gameObject.AddComponent<BattleCard>();
    }

    static partial void BuildCardScreens(ImmortalUI ui)
    {
        RewardPanel reward = ui.rewardPanel = Headless.Create<RewardPanel>("RewardPanel", ui.transform);
        reward.cardFace = Headless.Create<CardUI>("CardFace", reward.cardGO.transform).gameObject.AddComponent<CardPreview>();
        reward.tokenFace = Headless.Create<TokenUI>("TokenFace", reward.tokenGO.transform).gameObject.AddComponent<TokenPreview>();
        reward.panel.SetActive(false);

        CardDescriptionScreen description = ui.cardDescriptionScreen = Headless.Create<CardDescriptionScreen>("CardDescriptionScreen", ui.transform);
        description.cardFace = Headless.Create<CardUI>("CardFace", description.panel.transform).gameObject.AddComponent<CardPreview>();
        description.panel.SetActive(false);
    }
}
