/// <summary>
/// An ability's area of effect.
/// </summary>
public enum ABILITY_AOF
{
    SELF,
    TARGET,
    RANDOM,
    ALL,
    WEAKEST
}
