// Stand-in for the easy.JSON parser: JsonDecode gives objects as Hashtable, arrays as ArrayList,
// whole numbers as int (long when larger), other numbers as double; the parsing is Newtonsoft.Json's.
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace easy
{
    public static class JSON
    {
        public static object JsonDecode(string json, ref bool success)
        {
            try {
                var settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
                object result = Convert(JsonConvert.DeserializeObject<JToken>(json, settings));
                success = true;
                return result;
            } catch (JsonException) {
                success = false;
                return null;
            }
        }

        private static object Convert(JToken token)
        {
            if (token == null)
                return null;
            switch (token.Type) {
                case JTokenType.Object:
                    var table = new Hashtable();
                    foreach (JProperty p in ((JObject)token).Properties())
                        table[p.Name] = Convert(p.Value);
                    return table;
                case JTokenType.Array:
                    var list = new ArrayList();
                    foreach (JToken item in (JArray)token)
                        list.Add(Convert(item));
                    return list;
                case JTokenType.Integer:
                    long n = (long)token;
                    return n >= int.MinValue && n <= int.MaxValue ? (object)(int)n : n;
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Null:
                    return null;
                default:
                    return token.ToString();
            }
        }
    }
}
