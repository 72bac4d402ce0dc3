using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The admin scene's manager: shows the admin main screen, and leaves for another scene.
/// </summary>
public class AdminManager : MonoBehaviour
{
    private static AdminManager instance;
    public static AdminManager Instance { get { return instance; } }

    public AdminGui Gui;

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
        Gui.mainScreen.Show();
    }

    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
