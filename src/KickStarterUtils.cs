using System.Collections.Generic;

public static class KickStarterUtils
{
    /// <summary>
    /// Puts the list in a random order in place (Fisher-Yates), drawing from the given generator.
    /// </summary>
    public static void Shuffle<T>(System.Random rng, IList<T> list)
    {
        for (int n = list.Count - 1; n > 0; n--)
        {
            int k = rng.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

    /// <summary>
    /// The text with its first letter in upper case, e.g. "rat" gives "Rat"; empty for null or empty.
    /// </summary>
    public static string UppercaseFirst(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return string.Empty;
        }
        return char.ToUpper(s[0]) + s.Substring(1);
    }
}
