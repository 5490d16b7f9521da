/*
 * JsonUtility cannot read or write a bare top-level array, so FromJson and ToJson go through a
 * private wrapper whose Items field holds the array.
 */
using UnityEngine;

public static class JsonHelper
{
    /// <summary>
    /// This is the JSON of a wrapper with an empty Items array, so passing it to FromJson yields a
    /// zero-length array.
    /// </summary>
    public static readonly string DEFAULT_VALUE = "{\"Items\":[]}";

    public static T[] FromJson<T>(string json)
    {
        return JsonUtility.FromJson<JsonHelper.Wrapper<T>>(json).Items;
    }

    public static string ToJson<T>(T[] array)
    {
        string _result = JsonUtility.ToJson(new JsonHelper.Wrapper<T>
        {
            Items = array
        });
        return _result;
    }

    [System.Serializable]
	private class Wrapper<T>
    {
        public T[] Items;
    }
}
