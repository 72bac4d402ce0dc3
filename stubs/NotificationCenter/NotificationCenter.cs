// Stand-in for the NotificationCenter script: observers register a GameObject under a notification
// name; PostNotification sends the message of that name (with a Notification) to each of them.
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter : MonoBehaviour
{
    /// <summary>
    /// This class is empty here, but the NotificationCenter script's Notification carries the
    /// sender, name and data of the post, so observers get none of these from this stub.
    /// </summary>
    public class Notification { }

    private static NotificationCenter defaultCenter;
    private readonly Dictionary<string, List<GameObject>> observers = new Dictionary<string, List<GameObject>>();

    static NotificationCenter()
    {
        Headless.WorldReset += () => defaultCenter = null;
    }

    public static NotificationCenter DefaultCenter {
        get {
            if (!defaultCenter)
                defaultCenter = new GameObject("Default Notification Center").AddComponent<NotificationCenter>();
            return defaultCenter;
        }
    }

    public void AddObserver(GameObject observer, string name)
    {
        List<GameObject> list;
        if (!observers.TryGetValue(name, out list))
            observers[name] = list = new List<GameObject>();
        if (!list.Contains(observer))
            list.Add(observer);
    }

    public void RemoveObserver(GameObject observer, string name, bool unused = false)
    {
        List<GameObject> list;
        if (observers.TryGetValue(name, out list))
            list.Remove(observer);
    }

    public void PostNotification(GameObject sender, string name)
    {
        List<GameObject> list;
        if (!observers.TryGetValue(name, out list))
            return;
        list.RemoveAll(go => !go);
        var notification = new Notification();
        foreach (GameObject observer in list.ToArray())
            if (observer)
                observer.transform.SendMessage(name, notification, SendMessageOptions.DontRequireReceiver);
    }
}
