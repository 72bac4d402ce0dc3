/// <summary>
/// The two sides of a battle. Hero is 0: the abilities take any other side as the enemy's.
/// </summary>
public enum PLAYER_SIDE
{
    Hero = 0,
    Enemy
}
