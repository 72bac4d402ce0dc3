/// <summary>
/// The screens that show a card face (CardPreview).
/// </summary>
public partial class ImmortalUI
{
    public CardDescriptionScreen cardDescriptionScreen;
    public RewardPanel rewardPanel;
}
