using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The single-player scene's manager: shows the campaign quest a battle came back to, else the
/// single-player main screen; the bounty hunter's menu button is closed while the title switches it off.
/// </summary>
public class SinglePlayerManager : MonoBehaviour
{
    private static SinglePlayerManager instance;
    public static SinglePlayerManager Instance { get { return instance; } }

    public SinglePlayerGui Gui;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    void Start()
    {
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(ShowFirstScreen);
    }

    private void ShowFirstScreen()
    {
        Gui.bountyHunterMenu.Closed = !PlayFabMaster.Instance.BountyHunterEnabled;
        if (BattleTransporter.Instance.ReturnToCampaignQuest)
        {
            Gui.ShowCampaignQuestScreen(BattleTransporter.Instance.QuestNumber - 1);
        }
        else if (BattleTransporter.Instance.ReturnToBountyHunter)
        {
            Gui.ShowBountyHunterScreen();
        }
        else
        {
            Gui.ShowMainScreen();
        }
    }

    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
