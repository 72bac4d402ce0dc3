using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The multiplayer scene's manager: shows the raids screen once the player's state is loaded
/// (it settles a raid battle just fought).
/// </summary>
public class MultiPlayerManager : MonoBehaviour
{
    private static MultiPlayerManager instance;
    public static MultiPlayerManager Instance { get { return instance; } }

    public MultiPlayerGui Gui;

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
        PlayFabMaster.Instance.CallAfterEverythingIsLoaded(Gui.ShowRaidsScreen);
    }

    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
