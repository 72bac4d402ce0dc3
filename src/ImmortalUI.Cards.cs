/// <summary>
/// The screens that show a card face (CardPreview). CardPreview needs CardDescriptionScreen, which
/// needs BattleCard: this file joins the build with the battle classes.
/// </summary>
public partial class ImmortalUI
{
    public CardDescriptionScreen cardDescriptionScreen;
    public RewardPanel rewardPanel;
}
