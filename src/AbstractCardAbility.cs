/// <summary>
/// Base for card abilities: it holds the owning card, and each subclass implements ApplyAbility.
/// </summary>
public abstract class AbstractCardAbility
{
	public BattleCard Card { get; set; }

	public abstract void ApplyAbility();
}
