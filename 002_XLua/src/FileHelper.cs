/*
 * Static file-system helpers for byte and text reads and writes, existence checks, deletion,
 * copying a stream to a file, a size label for progress display and an MD5 hex digest. WriteBytes
 * and ReadBytes catch every exception and report it through LoggerHelper.Error, so a failure shows
 * up as a log line with an unwritten file or a null result. The text and stream helpers have no
 * catch, so their exceptions reach the caller. SaveLog goes through WriteBytes, so it creates the
 * folder and overwrites the file in the same way.
 */
using System;
using System.IO;
using XLua;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// ęä»¶ęä½ē±»
/// </summary>
[Hotfix]
public class FileHelper
{
    public static void WriteBytes(string filePath, byte[] bytes)
    {
        try
        {
            //ę ¹ę®åŗēøåŗč·Æå¾č·å¾ęä»¶å¤¹
            var dir = filePath.Substring(0, filePath.LastIndexOf('/'));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // FileMode.Create truncates an existing file, so earlier contents are replaced, not
            // appended to.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
            {
                using (BinaryWriter writer = new BinaryWriter(fs))
                {
                    writer.Write(bytes);
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Error("WriteBytes--->>" + e.Message);
        }
    }

    public static byte[] ReadBytes(string filePath)
    {
        try
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        int allLen = 0;
                        byte[] tempBytes = new byte[1024];
                        // Reads in 1024-byte chunks until the running total reaches the length
                        // reported when the file was opened; e.g. a 2500-byte file takes reads of
                        // 1024, 1024 and 452 bytes.
                        while (allLen < fs.Length)
                        {
                            int nowReadLen = reader.Read(tempBytes, 0, tempBytes.Length);
                            allLen += nowReadLen;
                            stream.Write(tempBytes, 0, nowReadLen);
                        }

                        return stream.ToArray();
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Error("ReadBytes--->>" + e.Message);
        }

        // Reached only after an exception has been logged, so null marks a failed read.
        return null;
    }

    public static void CreateDirectory(string path)
    {
        if (Directory.Exists(path) == false)
        {
            Directory.CreateDirectory(path);
        }
    }

    public static bool IsDirectoryExists(string path)
    {
        if (Directory.Exists(path))
        {
            return true;
        }

        return false;
    }

    public static void SaveLog(string log)
    {
        // Every call overwrites the same cache/PlayerLog.txt under APP_PATH_D, so only the latest
        // log is kept.
        string path = GameConfigManager.APP_PATH_D + "cache/PlayerLog.txt";
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(log);
        WriteBytes(path, bytes);
    }

    public  static long GetFileLength(String url)
    {
        if (File.Exists(url))
        {
            FileInfo fInfo = new FileInfo(url);
            return fInfo.Length;
        }
        // A missing file and an empty file both give 0.
        return 0;
    }
    public static string GetFileText(string url)
    {
        if (File.Exists(url))
        {
            return File.ReadAllText(url);
        }
        return "";
    }

    public static string[] GetFileLines(string url)
    {
        string[] texts = new string[] { };
        if (File.Exists(url))
        {
            texts = File.ReadAllLines(url);
        }
        return texts;
    }

    public static void WriteFileText(string url, string text)
    {
        // Only replaces the text of a file that already exists; a missing file is not created, and
        // a null text leaves the file untouched.
        if (File.Exists(url) && text != null)
        {
            File.WriteAllText(url, text);
        }
    }

    public static void DeleteFile(string url)
    {
        if (File.Exists(url))
        {
            File.Delete(url);
        }
    }

    public static string ConvertToFileSizeString(int current, int total)
    {
        // The unit depends on total alone, and integer division truncates both values to whole
        // kilobytes; e.g. current 512 and total 2048 give "0 / 2 KB", while current 300 and total
        // 900 give "300 / 900 B".
        if (total >= 1024)
        {
            return String.Format("{0} / {1} KB", current / 1024, total/1024);
        }
        else
        {
            return String.Format("{0} / {1} B", current, total);
        }
    }

    /// <summary>
    /// å°ęä»¶ęµäæå­
    /// </summary>
    /// <param name="path"></param>
    /// <param name="ms"></param>
    public static void SaveStreamToFile(String path, System.IO.Stream ms)
    {
        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
        {
            // The remaining stream is buffered into one array sized by ms.Length, and the source
            // stream is then closed, so the caller cannot reuse it afterwards.
            byte[] data = new byte[ms.Length];
            ms.Read(data, 0, (int)ms.Length);
            fs.Write(data, 0, data.Length);
            ms.Close();
        }
    }
    /// <summary>
    /// MD5ęäøŖå­ē¬¦äø²ä¹åē»ęę ¼å¼åééē¬¦äø²
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string GetMD5HashHex(string input)
    {
        //Use input string to calculate MD5 hash
        string hashString = "";

        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input.ToCharArray(), 0, input.Length));

        for (int i = 0; i < hash.Length; i++)
        {
            // Uri.HexEscape turns each byte into "%XX" with uppercase hex; removing '%' and
            // lowercasing gives 32 lowercase hex digits for the 16-byte digest, e.g. byte 0xAB
            // becomes "%AB" and then "ab".
            hashString += System.Uri.HexEscape((char)hash[i]);
        }

        if (!string.IsNullOrEmpty(hashString))
        {
            hashString = hashString.Replace("%", "");
        }

        hashString = hashString.ToLower();
        return hashString;
    }
}
