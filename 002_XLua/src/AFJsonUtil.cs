/*
 * Reads typed values out of LitJson JsonData or plain IDictionary records by key, returning
 * fallbacks instead of failing when a key is missing or text won't parse. Every getter goes
 * through a GetStringSafe overload that returns the value's ToString(), then parses it. GetJsonInt
 * and GetJsonString add a two-level lookup in DisplayGround.otherJson, from table name to row id
 * to field, logging an error and returning 0 or an empty string when a level is missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using XLua;
using ProtoBuf;
using System.Linq;
using UnityEngine;
using LitJson;


public class AFJsonUtil
{
    public static int GetInt(JsonData jd, string key, int optResult = 0)
    {
        string result = GetString(jd, key);
        return StringExpand.AFToInt(result, optResult);
    }

    /// <summary>
    /// Missing keys read as "0" and unparsable text as 0, since TryParse leaves 0 in its out value
    /// on failure.
    /// </summary>
    public static int GetInt(IDictionary jd, string key)
    {
        return GetIntSafe(jd, key);
    }

    public static int GetIntSafe(IDictionary jd, string key)
    {
        string result = GetStringSafe(jd, key, "0");
        int retval = 0;
        int.TryParse(result, out retval);
        return retval;
    }

    public static long GetLong(JsonData jd, string key)
    {
        // Treats the JsonData as an IDictionary, so the key test is Contains rather than
        // JsonCastHelper.
        string result = GetString((IDictionary)jd, key);
        long retval = 0;
        long.TryParse(result, out retval);
        return retval;
    }

    public static long GetLong(IDictionary jd, string key)
    {
        string result = GetString(jd, key);
        long retval = 0;
        long.TryParse(result, out retval);
        return retval;
    }

    public static float GetFloat(JsonData jd, string key)
    {
        string result = GetString(jd, key);
        float retval = 0f;
        // Parsing follows the current culture, so the decimal separator depends on device
        // settings.
        float.TryParse(result, out retval);
        return retval;
    }

    public static float GetFloat(IDictionary jd, string key)
    {
        string result = GetString(jd, key);
        float retval = 0f;
        float.TryParse(result, out retval);
        return retval;
    }

    public static string GetString(JsonData jd, string key)
    {
        string result = GetStringSafe(jd, key);
        return result;
    }

    public static string GetStringSafe(JsonData jd, string key, string optResult = "")
    {
        if (JsonCastHelper.JsonDataContainsKey(jd, key))
        {
            return jd[key].ToString();
        }
        return optResult;
    }

    public static string GetString(IDictionary jd, string key)
    {
        return GetStringSafe(jd, key, string.Empty);
    }
    /// <summary>
    /// Defaults to null, while GetString passes an empty string.
    /// </summary>
    public static string GetStringSafe(IDictionary jd, string key, string optResult = null)
    {
        if (jd.Contains(key))
        {
            return jd[key].ToString();
        }
        return optResult;
    }

    public static int GetJsonInt(string json,string id,string key)
    {
        // An empty table name, id or key returns 0 without logging.
        if(string.IsNullOrEmpty(json) || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(key))
        {
            return 0;
        }

        Dictionary<string, IDictionary> dic;
        if(DisplayGround.otherJson.TryGetValue(json,out dic))
        {
            IDictionary dic1;
            if(dic.TryGetValue(id,out dic1))
            {
                int ret = GetInt(dic1,key);
                return ret;
            }
            else
            {
                LoggerHelper.Error("otherJson[" + json + "] has no key: " + id);
                return 0;
            }
        }
        else
        {
            LoggerHelper.Error("otherJson has no key: " + json);
            return 0;
        }
    }

    public static string GetJsonString(string json, string id, string key)
    {
        if (string.IsNullOrEmpty(json) || string.IsNullOrEmpty(id) || string.IsNullOrEmpty(key))
        {
            return "";
        }

        Dictionary<string, IDictionary> dic;
        if (DisplayGround.otherJson.TryGetValue(json, out dic))
        {
            IDictionary dic1;
            if (dic.TryGetValue(id, out dic1))
            {
                string ret = GetString(dic1, key);
                return ret;
            }
            else
            {
                LoggerHelper.Error("otherJson[" + json + "] has no key: " + id);
                return "";
            }
        }
        else
        {
            LoggerHelper.Error("otherJson has no key: " + json);
            return "";
        }
    }
}
