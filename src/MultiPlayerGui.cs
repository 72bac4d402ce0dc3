using UnityEngine;

/// <summary>
/// The multiplayer scene's screens: the raids screen (with its market and shield shop over it)
/// and the raiding world, one shown at a time.
/// </summary>
public class MultiPlayerGui : MonoBehaviour
{
    public RaidsScreen raidsScreen;
    public RaidingWorldScreen raidingWorldScreen;

    public void ShowRaidsScreen()
    {
        raidingWorldScreen.Hide();
        raidsScreen.Show();
    }

    public void ShowRaidingWorldScreen()
    {
        ShowRaidingWorldScreen(string.Empty);
    }

    /// <summary>
    /// The raiding world searching the given warlord, or a random raid member when it is empty.
    /// </summary>
    public void ShowRaidingWorldScreen(string warlordID)
    {
        raidsScreen.Hide();
        raidingWorldScreen.Show(warlordID);
    }
}
