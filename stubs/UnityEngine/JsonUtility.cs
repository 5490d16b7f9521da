// Stand-in for UnityEngine.JsonUtility: JSON of an object's public fields (and properties), by
// System.Text.Json.
using System;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            // Unlike Unity, which writes only serialized fields, this skips private
            // [SerializeField] fields and adds public properties.
            return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), s_Options);
        }

        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
                return default(T);
            return JsonSerializer.Deserialize<T>(json, s_Options);
        }
    }
}
