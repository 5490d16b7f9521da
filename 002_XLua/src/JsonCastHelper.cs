/*
 * Reads typed values from LitJson JsonData objects by key and returns a fixed default (null, an
 * empty string, false or 0) when the key is absent, so a caller cannot tell a missing key from a
 * stored default. The getters cast data to IDictionary directly and expect an object node. The
 * JsonDataContainsKey extension first rejects null and non-object data, so it can serve as a check
 * before a getter is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using XLua;
using LitJson;

/// <summary>
/// Jsonę°ę®ē±»åč½¬åę¹ę³
/// </summary>
[Hotfix]
public static class JsonCastHelper
{
    /// <summary>
    /// č·ååÆ¹åŗkeyēå¼
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static JsonData JsonDataGetData(JsonData data,string key)
    {
        JsonData returnData = null;
        if (((IDictionary)data).Contains(key))
        {
            returnData =  data[key];
        }
        return returnData;
    }
    /// <summary>
    /// č·ååÆ¹åŗkeyēå¼
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static String JsonDataGetString(JsonData data, string key)
    {        
        string returnData = string.Empty;
        // A key that is present but holds a JSON null also falls back to the empty string, so
        // ToString is never called on it.
        if (((IDictionary)data).Contains(key) && data[key] != null)
        {
            returnData = data[key].ToString();
        }
        return returnData;
    }
    /// <summary>
    /// č·ååÆ¹åŗkeyēå¼
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static bool JsonDataGetBool(JsonData data, string key)
    {
        bool returnData = false;
        if (((IDictionary)data).Contains(key))
        {
            // Unlike JsonDataGetString, a present key is cast with no null check on its value.
            returnData = (bool)data[key];
        }        
        return returnData;
    }
    /// <summary>
    /// č·ååÆ¹åŗkeyēå¼
    /// </summary>
    /// <param name="data"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public static int JsonDataGetInt(JsonData data, string key)
    {
        int returnData = 0;
        if (((IDictionary)data).Contains(key))
        {
            returnData = (int)data[key];
        }

        return returnData;
    }

    //å¤ę­JsonDataäø­ęę å­ē¬¦äø²key
    public static bool JsonDataContainsKey(this JsonData data, string key)
    {
        bool result = false;
        if (data == null) return result;
        if (!data.IsObject) return result;
        IDictionary dataDict = (IDictionary)data;
        if (dataDict == null) return result;
        if (dataDict.Contains(key))
            result = true;
        return result;
    }
}
