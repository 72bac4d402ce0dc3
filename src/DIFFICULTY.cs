/// <summary>
/// A campaign level's difficulty; each one won gives one more star (Normal 1, Nightmare 2, Hell 3).
/// </summary>
public enum DIFFICULTY
{
    NORMAL,
    NIGHTMARE,
    HELL
}
