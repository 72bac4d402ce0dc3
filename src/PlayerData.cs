using UnityEngine;

/// <summary>
/// What the game remembers about the player for this session only, kept across scenes.
/// </summary>
public class PlayerData : MonoBehaviour
{
    private static PlayerData instance;
    public static PlayerData Instance { get { return instance; } }

    public bool PFNewsAlreadyShown { get; set; }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
