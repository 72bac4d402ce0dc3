// Stand-in for I2 Localization's core (I2.Loc.LocalizationManager and Localize): English terms read
// from the program folder's Data/Localization.csv (term,text); a term missing from it answers its key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        private static Dictionary<string, string> terms;

        public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0)
        {
            if (terms == null)
                terms = Load(Path.Combine(AppContext.BaseDirectory, "Data", "Localization.csv"));
            string text;
            return Term != null && terms.TryGetValue(Term, out text) ? text : Term;
        }

        private static Dictionary<string, string> Load(string path)
        {
            var result = new Dictionary<string, string>();
            if (!File.Exists(path))
                return result;
            string[] lines = File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++) {
                List<string> fields = SplitCsvLine(lines[i]);
                if (fields.Count >= 2)
                    result[fields[0]] = fields[1];
            }
            return result;
        }

        // One CSV line: fields split by commas; a quoted field may hold commas and doubled quotes.
        private static List<string> SplitCsvLine(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++) {
                char c = line[i];
                if (quoted) {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                } else if (c == '"') quoted = true;
                else if (c == ',') { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }

    public class Localize : MonoBehaviour
    {
        // The text being applied; a target's OnLocalization may edit it before it is shown.
        public static string MainTranslation;
    }
}
