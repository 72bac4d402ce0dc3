/// <summary>
/// One row of the arena's valor leaderboard.
/// </summary>
public class ArenaScrollerData
{
    public string PlayerID;
    public string PlayerName;
    public int Rank;
    public int Valor;
}
