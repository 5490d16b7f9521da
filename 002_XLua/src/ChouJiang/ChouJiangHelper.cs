/*
 * Percent-encodes UTF-8 text, makes Unix-epoch timestamps in whole seconds or milliseconds, and
 * produces uppercase hex MD5 digests. Each instance method first reads its static hook delegate
 * and, when that hook is non-null, returns the hook's result instead of running the C# body. The
 * three endpoint URLs are static strings built from the configured scheme prefix, the host chosen
 * by NetworkHelper.GetBestIP and a fixed path.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using XLua;
namespace ChouJiang
{
    public class ChouJiangHelper
    {
        public string UrlEncode(string str)
        {
            // The hook is copied into a local before the null check, so the value that is tested
            // is the same value that is invoked.
            XLua.__XLua_Gen_Delegate192 urlEncode = __Hotfix0_UrlEncode;
            string result;
            if (urlEncode != null)
            {
                result = urlEncode(this, str);
            }
            else
            {
                StringBuilder stringBuilder = new StringBuilder();
                byte[] bytes = Encoding.UTF8.GetBytes(str);
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Every byte is escaped, letters included, using lowercase hex digits: "A"
                    // (0x41) becomes "%41" and "é" (UTF-8 C3 A9) becomes "%c3%a9".
                    stringBuilder.Append("%" + Convert.ToString(bytes[i], 16));
                }
                result = stringBuilder.ToString();
            }
            return result;
        }

        public string GetTimeStamp(bool flag = true)
        {
            XLua.__XLua_Gen_Delegate86 getTimeStamp = __Hotfix0_GetTimeStamp;
            string result;
            if (getTimeStamp != null)
            {
                result = getTimeStamp(this, flag);
            }
            else
            {
                // The elapsed time is measured from the Unix epoch against UtcNow, so the local
                // time zone does not change the result.
                TimeSpan timeSpan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                string text = string.Empty;
                if (flag)
                {
                    // Convert.ToInt64 rounds to the nearest whole number instead of truncating, so
                    // 1.6 elapsed seconds gives "2"; the millisecond branch rounds the same way.
                    long num = Convert.ToInt64(timeSpan.TotalSeconds);
                    text = num.ToString();
                }
                else
                {
                    long num = Convert.ToInt64(timeSpan.TotalMilliseconds);
                    text = num.ToString();
                }
                result = text;
            }
            return result;
        }

        public string GetMD5(string source)
        {
            XLua.__XLua_Gen_Delegate192 getMD = __Hotfix0_GetMD5;
            string result;
            if (getMD != null)
            {
                result = getMD(this, source);
            }
            else
            {
                MD5CryptoServiceProvider md5CryptoServiceProvider = new MD5CryptoServiceProvider();
                byte[] bytes = Encoding.UTF8.GetBytes(source);
                // An MD5 digest is always 16 bytes, so the loop below builds a 32-character
                // string.
                byte[] bytes2 = md5CryptoServiceProvider.ComputeHash(bytes);
                md5CryptoServiceProvider.Clear();
                string text = "";
                for (int i = 0; i < bytes2.Length; i++)
                {
                    // Format "X" drops a leading zero, and PadLeft puts it back: byte 0x0A formats
                    // as "A" and is padded to "0A".
                    text += bytes2[i].ToString("X").PadLeft(2, '0');
                }
                result = text.ToUpper();
            }
            return result;
        }

        public ChouJiangHelper()
        {
            // The constructor hook, if one is set, runs after the field initializers and receives
            // the new instance.
            XLua.__XLua_Gen_Delegate0 ctor = _c__Hotfix0_ctor;
            if (ctor != null)
            {
                ctor(this);
            }
        }

        public const string KEY = "YOUR_SIGNING_KEY";

        /// <summary>
        /// Static initializers run once during type initialization, so these URLs keep whatever
        /// host GetBestIP returned at that moment.
        /// </summary>
        public static string URL_CJ = config.GetHttpsUrlTitle() + NetworkHelper.GetBestIP() + "/choujiang/cj.php";

        public static string URL_NEW = config.GetHttpsUrlTitle() + NetworkHelper.GetBestIP() + "/choujiang/new.txt";

        public static string URL_MY = config.GetHttpsUrlTitle() + NetworkHelper.GetBestIP() + "/choujiang/my.php";

        /// <summary>
        /// Each hook field stays null unless something assigns it, and while it is null the
        /// matching method runs its own body.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate192 __Hotfix0_UrlEncode;

        private static XLua.__XLua_Gen_Delegate86 __Hotfix0_GetTimeStamp;

        private static XLua.__XLua_Gen_Delegate192 __Hotfix0_GetMD5;

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
