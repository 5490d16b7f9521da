// Stand-in for fastJSON's JSON.Parse: turns JSON text into plain objects. An object becomes a
// Dictionary<string, object>, an array a List<object>, a string a string, true/false a bool, null
// null, and a number an int when it is whole and fits, else a long when whole, else a double.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace fastJSON
{
    public static class JSON
    {
        // Throws on text that is not JSON, as a parser does.
        public static object Parse(string json)
        {
            using (JsonDocument document = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
            {
                return ToObject(document.RootElement);
            }
        }

        private static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        dictionary[property.Name] = ToObject(property.Value);
                    }
                    return dictionary;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        list.Add(ToObject(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    int i;
                    if (element.TryGetInt32(out i)) return i;
                    long l;
                    if (element.TryGetInt64(out l)) return l;
                    return double.Parse(element.GetRawText(), NumberStyles.Float, CultureInfo.InvariantCulture);
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
