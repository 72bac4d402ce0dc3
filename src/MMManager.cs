using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The main menu scene's manager: shows the main menu (its Gui) and the main screen once the
/// player's state is loaded, with the menu buttons of the features the title switched off closed.
/// </summary>
public class MMManager : MonoBehaviour
{
    private static MMManager instance;
    public static MMManager Instance { get { return instance; } }

    public MMGui Gui;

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
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(ShowMainScreen);
    }

    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    public void LoadSocial()
    {
        SceneManager.LoadScene(GameStart.SocialScene);
    }

    private void ShowMainScreen()
    {
        Gui.gameObject.SetActive(true);
        Gui.GetComponentInChildren<MainScreen>().Show();
        PlayFabMaster master = PlayFabMaster.Instance;
        master.LockCheaterButtons();
        Gui.casinoMenu.Closed = !master.CasinoEnabled;
        Gui.bazaarMenu.Closed = !master.BazaarEnabled;
        Gui.backpackMenu.Closed = !master.BackpackEnabled;
        Gui.achievementsMenu.Closed = !master.AchievementsEnabled;
        Gui.arenaMenu.Closed = !master.ArenaEnabled;
        Gui.raidsMenu.Closed = !master.RaidsEnabled;
    }
}
