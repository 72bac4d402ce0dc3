using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's settings files that ship with it (Data/ beside the program).
/// </summary>
public static class DataProvider
{
    private static MiscData misc;

    /// <summary>
    /// Data/Misc.json: one JSON object of named values (splashDir, splashTime).
    /// </summary>
    public static MiscData Misc
    {
        get
        {
            if (misc == null)
            {
                misc = new MiscData(Path.Combine(Application.dataPath, "Data", "Misc.json"));
            }
            return misc;
        }
    }
}

/// <summary>
/// Named values read once from a JSON object file; a missing name answers null.
/// </summary>
public class MiscData
{
    private readonly Hashtable values;

    public MiscData(string file)
    {
        bool success = false;
        values = (Hashtable)easy.JSON.JsonDecode(File.ReadAllText(file), ref success);
    }

    public string GetValue(string key)
    {
        return values.ContainsKey(key) ? values[key].ToString() : null;
    }
}
