// Stand-in for the FastPool package: pools of copies of a template object; FastInstantiate reuses an
// inactive pooled copy (or makes one) and FastDestroy deactivates it and keeps it for reuse.
using System.Collections.Generic;
using UnityEngine;

public interface IFastPoolItem
{
    void OnFastInstantiate();
    void OnFastDestroy();
}

public class FastPool
{
    private readonly GameObject template;
    private readonly List<GameObject> cache = new List<GameObject>();

    internal FastPool(GameObject template) { this.template = template; }

    public T FastInstantiate<T>(Transform parent = null) where T : Component
    {
        return Take(parent).GetComponent<T>();
    }

    /// <summary>
    /// Only the position is applied here and the rotation argument is ignored, whereas FastPool's
    /// FastInstantiate also sets the copy's rotation.
    /// </summary>
    public GameObject FastInstantiate(Vector3 position, Quaternion rotation, Transform parent = null)
    {
        GameObject go = Take(parent);
        go.transform.position = position;
        return go;
    }

    public void FastDestroy(GameObject go)
    {
        foreach (IFastPoolItem item in go.GetComponentsInChildren<IFastPoolItem>(true))
            item.OnFastDestroy();
        go.SetActive(false);
        cache.Add(go);
    }

    private GameObject Take(Transform parent)
    {
        cache.RemoveAll(go => !go);
        GameObject copy;
        if (cache.Count > 0) {
            copy = cache[cache.Count - 1];
            cache.RemoveAt(cache.Count - 1);
        } else {
            copy = Object.Instantiate(template);
        }
        copy.transform.SetParent(parent, false);
        copy.SetActive(true);
        foreach (IFastPoolItem item in copy.GetComponentsInChildren<IFastPoolItem>(true))
            item.OnFastInstantiate();
        return copy;
    }
}

public static class FastPoolManager
{
    private static readonly Dictionary<int, FastPool> byId = new Dictionary<int, FastPool>();
    private static readonly Dictionary<GameObject, FastPool> byTemplate = new Dictionary<GameObject, FastPool>();

    static FastPoolManager()
    {
        Headless.WorldReset += () => { byId.Clear(); byTemplate.Clear(); };
    }

    // The pools a scene configures by id (its FastPoolManager's list): the start registers each one.
    public static void CreatePool(int id, GameObject template)
    {
        byId[id] = new FastPool(template);
    }

    public static FastPool GetPool(int id)
    {
        FastPool pool;
        if (!byId.TryGetValue(id, out pool))
            Debug.LogError("FastPoolManager: no pool with id " + id);
        return pool;
    }

    public static FastPool GetPool(Component template)
    {
        FastPool pool;
        if (!byTemplate.TryGetValue(template.gameObject, out pool))
            byTemplate[template.gameObject] = pool = new FastPool(template.gameObject);
        return pool;
    }
}
