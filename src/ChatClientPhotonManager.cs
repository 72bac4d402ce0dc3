using ExitGames.Client.Photon.Chat;
using UnityEngine;

/// <summary>
/// The connection to the chat service, kept across scenes: Connect starts it, Connecting holds
/// until the service answers, and Initialized tells that the chat is ready.
/// </summary>
public class ChatClientPhotonManager : MonoBehaviour, IChatClientListener
{
    public string appId = "chat";
    public string appVersion = "1";

    private static ChatClientPhotonManager instance;
    public static ChatClientPhotonManager Instance { get { return instance; } }

    public bool Initialized { get; private set; }
    public bool Connecting { get; private set; }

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

    public void Connect()
    {
        Connecting = true;
        new ChatClient(this).Connect(appId, appVersion);
    }

    public void OnConnected()
    {
        Connecting = false;
        Initialized = true;
    }

    public void OnDisconnected()
    {
        Connecting = false;
        Initialized = false;
    }
}
