/// <summary>
/// Whom a card's attack hits: its target, the target's neighbours, or every opposing card. The card
/// table's AttackType cells hold these names.
/// </summary>
public enum ATTACK_TYPE
{
    SINGLE,
    SPLASH,
    MASS
}
