/*
 * Static text helpers: UTF-8 conversion between strings and bytes, and writing or reading whole
 * files. The files live under GameConfigManager.APP_PATH_D, with the file name appended directly
 * to that path.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;
using System.Text;
using System.IO;

public class GameStateXML : MonoBehaviour
{
    public static string UTF8ByteArrayToString(Byte[] characters)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        String constructedString = encoding.GetString(characters);
        return (constructedString);
    }

    public static Byte[] StringToUTF8ByteArray(String pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        Byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    public static String SerializeObject(object pObject, string typeName)
    {

        System.Type clazz = System.Type.GetType(typeName);
        MemoryStream stream = new MemoryStream();

        return "";
    }

    public static System.Object DeserializeObject(String pXmlizedString, String myType)
    {
        System.Type clazz = System.Type.GetType(myType);

        return null;
    }

    public static void CreateXML(string _FileName, string _data)
    {
        StreamWriter sw;

        string path = GameConfigManager.APP_PATH_D;
        // The name is joined to the path with no separator, so APP_PATH_D must end with one for
        // the file to land inside that folder.
        FileInfo t = new FileInfo(path + _FileName);


        LoggerHelper.Debug(path + _FileName);


        // An existing file is deleted and created again, so each call replaces the whole content
        // rather than appending to it.
        if (!t.Exists)
        {
            sw = t.CreateText();

        }
        else
        {
            t.Delete();
            sw = t.CreateText();
        }
        sw.Write(_data);
        // Closing the writer flushes the text to disk; until then the file may be empty.
        sw.Close();
    }

    public static string LoadXML(string _FileName)
    {
        // Reads the whole file into one string; File.OpenText throws if the file does not exist.
        StreamReader sr = File.OpenText(GameConfigManager.APP_PATH_D + _FileName);
        string info = sr.ReadToEnd();
        sr.Close();
        return info;
    }
}
