/*
 * Converts strings to and from Base64 through a chosen text encoding, with a UTF-8 overload that
 * can also URL-encode the result; failures fall back to the input text.
 */
using UnityEngine;
using System.Text;

public class Base64
{
    public static string EncodeBase64(Encoding encode, string source)
    {
        string result = "";

        byte[] bytes = encode.GetBytes(source);
        try
        {
            result = System.Convert.ToBase64String(bytes);
        }
        catch
        {
            // If conversion fails, the original unencoded text is returned, so callers cannot tell
            // from the result whether encoding happened.
            result = source;
        }

        return result;
    }


    public static string EncodeBase64(string source,bool urlEncode = true,bool base64 = true)
    {
        string result = source;
        if (base64)
        {
            result = EncodeBase64(Encoding.UTF8, source);
        }
        if (urlEncode)
            result = GameSdkManager.UrlEncode(result);
        return result;
    }

    public static string DecodeBase64(Encoding encode, string result)
    {
        string decode = "";
        try
        {
            byte[] bytes = System.Convert.FromBase64String(result);
            decode = encode.GetString(bytes);
        }
        catch
        {
            // Input that is not valid Base64 comes back unchanged instead of throwing.
            decode = result;
        }
        return decode;
    }


    public static string DecodeBase64(string result)
    {

        return DecodeBase64(Encoding.UTF8, result);
    }
} 
