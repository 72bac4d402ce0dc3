using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The main menu scene's manager: shows the main menu (its Gui) and the main screen once the
/// player's state is loaded.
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
        PlayFabMaster.Instance.LockCheaterButtons();
    }
}
