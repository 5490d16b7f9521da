/*
 * Static text helpers for UI strings. They concatenate values, measure and trim text where
 * ideographs in U+4E00–U+9FA5 and a few CJK punctuation marks count as width two, and strip digits
 * or bracketed color tags. They also fill numbered placeholders in descriptions, shorten large
 * numbers with unit suffixes read from Global.GetTip, test bits, and map ids to icon names or to
 * names from JsonDB tables. The only shared state is buffScale, which ReplaceDesc(List<long>) uses
 * as the divisor for "#n" placeholders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class StringHelper
{
	/// <summary>
	/// Divisor for "#n" values in ReplaceDesc; with 100, a parameter of 1250 is shown as "12.5".
	/// </summary>
	public static float buffScale = 100f;

    public static void AddString(object s, ref StringBuilder builder)
    {
        // s must be non-null because ToString is called on it.
        builder.Append(s.ToString());
    }

    public static string BuildStringFormat(string baseStr, params object[] args)
    {
        return String.Format(baseStr, args);
    }

    public static string BuildString(params System.Object[] args)
    {
        StringBuilder sb = new StringBuilder();
        // Every argument must be non-null; an empty argument list yields "".
        for (int i = 0; i < args.Length; i++)
        {
            sb.Append(args[i].ToString());
        }
        return sb.ToString();
    }

    public static string BuildString(ref StringBuilder builder, params System.Object[] args)
    {
        // Appends to the caller's builder and returns its whole contents, including any text it
        // already held, not only the new part.
        for (int i = 0; i < args.Length; i++)
        {
            builder.Append(args[i].ToString());
        }
        return builder.ToString();
    }

    public static string BuildString(StringBuilder builder)
    {
        return builder.ToString();
    }

    public static int GetCharNum(string input)
    {
        int tmp = 0;
        Regex reg = new Regex("^[\u4e00-\u9fa5]$");
        // Width is counted per UTF-16 char; for example "ab中" counts 1 + 1 + 2 = 4, and each half
        // of a surrogate pair counts 1.
        for (int i = 0; i < input.Length; i++)
        {
            if (reg.IsMatch(input[i].ToString()) || isCNPunc(input[i]))
            {
                tmp += 2;
            }
            else
            {
                tmp += 1;
            }
        }

        return tmp;
    }

    public static string SubCNstring(string input, int length = 12)
    {
        String returnStr = "";
        int tmp = 0;
        Regex reg = new Regex("^[\u4e00-\u9fa5]$");
        // Keeps the longest prefix whose width stays within length; with length 4, "ab中文" reaches
        // widths 1, 2, 4 and then 6, so the loop stops and returns "ab中". A width-two char is
        // dropped even when one unit of budget is left.
        for (int i = 0; i < input.Length; i++)
        {
            if (reg.IsMatch(input[i].ToString()) || isCNPunc(input[i]))
            {
                tmp += 2;
            }
            else
            {
                tmp += 1;
            }

            if (tmp > length)
            {
                break;
            }

            returnStr += input[i];
        }

        return returnStr;
    }

    private static bool isCNPunc(char ch)
    {
        // Only two ranges count as wide punctuation here: U+3001–U+3003 and U+301D–U+301F.
        if (ch >= '\u3001' && ch <= '\u3003')
        {
            return true;
        }
        if (ch >= '\u301d' && ch <= '\u301f')
        {
            return true;
        }
        return false;
    }

    //去除最后一个数字
    public static string RemoveLastNum(string key)
    {
        // The last non-digit character is found first, and key is cut just after its last
        // occurrence, so only trailing digits go: "abc12" gives "abc", while "a1b2" gives "a1b". A
        // key that is empty or all digits returns "".
        string pureName = RemoveNumber(key);
        if (pureName == "")
            return "";

        string lastStr = pureName.Substring(pureName.Length - 1);  //获取最后一个字符

        int index = key.LastIndexOf(lastStr);    //获取去掉数字的字符串最后一个字符在原始数据中的索引位置

        return key.Substring(0, index + 1);
    }

    //去除key中所有的数字
    public static string RemoveNumber(string key)
    {
        // In .NET, \d matches any Unicode decimal digit, not only 0–9.
        return System.Text.RegularExpressions.Regex.Replace(key, @"\d", "");
    }

    //去除key中所有的非数字
    public static string RemoveNotNumber(string key)
    {
        // The pattern can also match empty runs, which is harmless here; every run of non-digits
        // is removed, so "a1b22" becomes "122".
        return System.Text.RegularExpressions.Regex.Replace(key, @"[^\d]*", "");
    }

    //去除关键字[-]以及[abc123]
    public static string RemoveColorStr(string key = "")
    {
        string return_str = key;

        //正则匹配中括号
        Regex reg_color = new Regex(@"([[]([A-Za-z0-9]{6,8})[]])|([[][-][]])");

        //找出这种文字 [00ffaa]  [-]   [a28c28]  [ff1f00]
        Match m = reg_color.Match(return_str);

        // The pattern matches a bracketed run of 6–8 ASCII letters or digits, or the literal
        // "[-]". Each pass removes every copy of the matched text and searches again from the
        // start, so a tag formed by the joining of the remaining pieces is also removed. For
        // example, "[ff0000]Hi[-]" becomes "Hi".
        while (m.Success)
        {
            return_str = return_str.Replace(m.Value, "");
            m = reg_color.Match(return_str);
        }

        return return_str;
    }

    public static bool StrIsChinese(string key = "")
    {
        string str = key;
        // The {0,} quantifier makes an empty string count as Chinese; any char outside
        // U+4E00–U+9FA5 gives false.
        Regex reg = new Regex("^[\u4e00-\u9fa5]{0,}$");
        return reg.Match(str).Success;
    }

    public static string IntToCommaString(int num)
    {
        // Group separators follow the current culture; under a culture that uses commas, 1234567
        // becomes "1,234,567", and negative numbers keep their sign.
        decimal d = decimal.Parse(num.ToString());
        return d.ToString("#,##0");
    }

    public static string[] SplitString(string src, char c)
    {
        // Empty pieces are dropped, so splitting "a,,b," on ',' gives ["a", "b"].
        return src.Split(new char[]{c},StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// A role id as the decimal text the string fields of requests carry.
    /// </summary>
    public static string ConvertToString(ulong value)
    {
        return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string AddAttributeNameWithSpace(string str)
    {
        int len = str.Length;

        // Two-char names get four spaces between the chars ("攻击" becomes "攻    击"), three-char
        // names get one space between each, and other lengths are returned unchanged.
        switch (len)
        {
            case 2:
                return BuildString(str[0], "    ", str[1]);
            case 3:
                return BuildString(str[0], " ", str[1], " ", str[2]);
            default:
                return str;
        }
    }

    public static string CorverToUTF8(string str)
    {
        // A round trip through UTF-8 returns the same text, except that unpaired surrogates come
        // back as U+FFFD.
        byte[] temp = Encoding.UTF8.GetBytes(str);
        return Encoding.UTF8.GetString(temp);
    }

    public static string ReplaceDesc(string desc, List<long> param)
    {
        string str = desc;
        // Parameter i fills "#(i+1)" with param / buffScale, shown with at most one decimal, and
        // "|(i+1)" with the raw value. With [1250, 3], "#1% |2" becomes "12.5% 3".
        for (int i = 0; i < param.Count; i++)
        {
            str = str.Replace("#" + (i + 1), (param[i] / buffScale).ToString("0.#"));
            str = str.Replace("|" + (i + 1), param[i].ToString());
        }

        // Only the first "{" and the first "}" are used; the text between them goes through
        // StringExpand.AFToInt64 with default 0L, and every copy of that braced text is replaced
        // with Global.GetTotalLevelString's result.
        if (str.Contains("{") && str.Contains("}"))
        {
            int start = str.IndexOf("{") + 1;
            int end = str.IndexOf("}") - start;
            string alcl_name = str.Substring(start, end);
            str = str.Replace("{" + alcl_name + "}", Global.GetTotalLevelString(StringExpand.AFToInt64(alcl_name, 0L), true, false, false));
        }

        return str;
    }

    public static string ReplaceDesc(string desc, string[] param, string value_color_hex = "")
    {
        string str = desc;

        // The closing "[-]" is added only when a color prefix is given, so "@1" with "5" and
        // "[ff0000]" becomes "[ff0000]5[-]", and with no color it becomes plain "5".
        string value_color_hex1 = string.IsNullOrEmpty(value_color_hex) ? "" : "[-]";
        for (int i = 0; i < param.Length; i++)
        {
            str = str.Replace("@" + (i + 1), value_color_hex + param[i] + value_color_hex1);
        }

        return str;
    }

    public static string GetShortName(string name)
    {
        if (!string.IsNullOrEmpty(name))
        {
            // A null or empty name is returned as is. Otherwise, text matched by the pattern from
            // Global.GetTip("S_H_10527") is removed first, then every parenthesized run of digits,
            // so "Name(12)" becomes "Name".
            if (name.Contains("【") && name.Contains("】"))
            {
                Regex re = new Regex(Global.GetTip("S_H_10527"));
                if (re != null)
                {
                    MatchCollection mc = re.Matches(name);
                    if (mc != null)
                    {
                        foreach (Match m in mc)
                        {
                            if (m.Value != "")
                                name = name.Replace(m.Value, "");
                        }
                    }
                }
            }
   
            if (name.Contains("(") && name.Contains(")"))
            {
                Regex re = new Regex(@"\((\d+)\)", RegexOptions.IgnoreCase);
                if (re != null)
                {
                    MatchCollection mc = re.Matches(name);
                    if (mc != null)
                    {
                        foreach (Match m in mc)
                        {
                            if (m.Value != "")
                                name = name.Replace(m.Value, "");
                        }
                    }
                }
            }
        }
        return name;
    }

    public static string GetPlayerFuWuQiId(string name)
    {
        string pa_server_id = "";
        // Returns the digits of the first "(digits)" group, so "Hero(305)" gives "305"; without
        // such a group it returns "". name must be non-null.
        if (name.Contains("(") && name.Contains(")"))
        {
            Regex re = new Regex(@"\((\d+)\)", RegexOptions.IgnoreCase);
            Match m = re.Match(name);
            if (re != null)
            {
                if (m.Value != "")
                {
                    pa_server_id = m.Value;
                    pa_server_id = pa_server_id.Replace("(", "");
                    pa_server_id = pa_server_id.Replace(")", "");
                }
            }
        }
        return pa_server_id;
    }

    public static string GetShortNum(long num)
    {
        long tempNum = num;
        long tempWan = 0, decimalPoint = 0, decimalPointEnd = 0;

        // Above 99,999,999, the value shows two truncated digits after the point; 123,456,789
        // splits into 1, then 2, then 3, giving "1.23" plus the S_H_10528 suffix. From 10,000 up,
        // there is one truncated digit: 123,456 gives "12.3", while 20,400 gives "2", since its
        // thousands digit is 0. Smaller and negative values print plainly.
        if (tempNum > 99999999)
        {
            tempWan = tempNum / 100000000; //亿
            tempNum -= tempWan * 100000000;
            decimalPoint = tempNum / 10000000; //千万
            tempNum -= decimalPoint * 10000000;
            decimalPointEnd = tempNum / 1000000; //百万
            return tempWan + "." + decimalPoint + decimalPointEnd + Global.GetTip("S_H_10528"); //亿
        }
        else if (tempNum > 9999)  //9999
        {
            decimalPoint = tempNum / 10000; //万
            decimalPointEnd = (tempNum % 10000) / 1000; //千

            if (decimalPointEnd > 0)
            {
                return decimalPoint + "." + decimalPointEnd + Global.GetTip("S_H_10529");
            }
            else
            {
                return decimalPoint + Global.GetTip("S_H_10529");
            }
        }

        return tempNum.ToString();
    }

    public static string GetMoneyShortNum(long num = 0, long numTemp = 0)
    {
        long tempNum = num;
        long tempWan = 0, decimalPoint = 0, decimalPointEnd = 0;
        // A positive numTemp acts as a threshold below which num prints in full. The ten-thousand
        // unit starts only above 99,999 and shows no decimal, so 250,000 gives "25" with the
        // suffix.
        if (numTemp > 0 && num < numTemp)
        {
            return tempNum.ToString();
        }
        if (tempNum > 99999999)
        {
            tempWan = tempNum / 100000000; //亿
            tempNum -= tempWan * 100000000;
            decimalPoint = tempNum / 10000000;  //千万
            tempNum -= decimalPoint * 10000000;
            decimalPointEnd = tempNum / 1000000; //百万
            return tempWan + "." + decimalPoint + decimalPointEnd + Global.GetTip("S_H_10528");
        }
        else if (tempNum > 99999)  //99999
        {
            decimalPoint = tempNum / 10000;  //万

            return decimalPoint + Global.GetTip("S_H_10529");
        }

        return tempNum.ToString();
    }

    public static string GetExpShortNum(long num)
    {
        long tempNum = num;
        long decimalPoint = 0;

        // Only values above 9,999,999 are shortened, to whole ten-thousands truncated: 12,345,678
        // gives "1234" plus the S_H_10529 suffix.
        if (tempNum > 9999999)
        {
            decimalPoint = tempNum / 10000;//万
            return decimalPoint + Global.GetTip("S_H_10529");
        }
        return tempNum.ToString();
    }

    public static string ParseNumber(double number)
    {
        // Unlike GetShortNum, this rounds to one decimal through float: 15,000 gives "1.5" and
        // 123,456 gives "12.3". Values below 10,000 use double's default formatting.
        if (number >= 100000000)
        {
            float value = (float)number / 100000000f;
            return value.ToString("0.0") + Global.GetTip("S_H_10528");
        }
        else if (number >= 10000)
        {
            float value = (float)number / 10000f;
            return value.ToString("0.0") + Global.GetTip("S_H_10529");
        }
        return number.ToString();
    }

    public static string EraseNumStr(string origin)
    {
        // Returns the leading run of ASCII letters: "abc12de" gives "abc" and "12abc" gives "".
        string pat_alpha = @"(^[A-Za-z]+)";
        Match m = Regex.Match(origin, pat_alpha);
        if (m.Success)
        {
            return m.Groups[1].Value;
        }
        else
        {
            return "";
        }
    }

    public static string GetEnglishIconNameByQuality(int quality)
    {
        // Only qualities 1–5 have icon names; any other value gives "".
        switch (quality)
        {
            case 1:
                return "img_1C";
            case 2:
                return "img_2A";
            case 3:
                return "img_3B";
            case 4:
                return "img_4s";
            case 5:
                return "img_5S";
            default:
                return "";
        }
    }

    public static string GetJobIcon(int job)
    {
        // Only job codes 100–105 have icons; any other code gives "".
        switch (job)
        {
            case 100://枪
                return "img_xm_gun1";
            case 101://剑
                return "img_xm_jian1";
            case 102://弓
                return "img_xm_gong1";
            case 103://琴
                return "img_xm_qin1";
            case 104://未知
                return "img_zhiye1";
            case 105://未知
                return "img_zhiye2";
            default:
                return "";
        }
    }

    //-取得指定位数的布尔值：flag & bit
    public static int GetBit(long data, int index)
    {
        // Uses a long mask, so indexes 0–63 all work, and the != 0 test also reports bit 63.
        if ((data & (1L << index)) != 0)
            return 1;
        else
            return 0;
    }

    public static int GetBit(int data, int index)
    {
        // Because the test is > 0, only bits 0–30 can report 1; a set bit 31 makes the result
        // negative and gives 0.
        if ((data & (1 << index)) > 0)
            return 1;
        else
            return 0;
    }

    //攻击范围
    public static string GetAttackValue(long min_value, long max_value, int space_num = 4)
    {
        string space_temp = "";
        // Builds space_num spaces, none when space_num is zero or negative. The result wraps the
        // attribute name in the type color and the "min-max" text in the value color, each closed
        // by "[-]".
        for (int i = 0; i < space_num; i++)
        {
            space_temp += " ";
        }
        return BuildString(ColorFormatHelper.GetAttrTypeColorHex(), Global.GetAttributeName(2, false, 0, false, false), "[-]", space_temp, ColorFormatHelper.GetAttrValueColorHex(), min_value, "-", max_value, "[-]");
    }

    //攻击范围
    public static string GetAttackValueString(string min_value, string max_value)
    {
        return min_value + "-" + max_value;
    }

    //数字转文字索引   如1 => "一"
    public static string NumberToCharacter(int numId)
    {
        string str = "";
        // An index at or above the table length gives "" instead of throwing.
        if (numId < Global.NumberToCharacter.Length)
        {
            str = Global.NumberToCharacter[numId];
        }
        return str;
    }

    //-职位名称
    public static string GetGuildTitleName(int title, bool show_normal = true)
    {
        //--职位为成员名称不显示
        if (show_normal && title == 201)
        {
            return "";
        }

        // Titles other than the hidden 201 are looked up in the guild title table; a missing entry
        // gives "".
        var guildTitleDB = JsonDB.Get_GuildTitleDB(title);
        if (guildTitleDB != null)
        {
            return guildTitleDB._name;
        }
        return "";
    }

    //替代 taskDesc 表的 |countryID占位符
    public static string DearTaskDescCountryId(string taskDesc, int countryId)
    {
        var retValue = taskDesc;

        if (retValue.Contains("|countryID"))
        {
            // Each "|countryID" becomes countryId minus one, so countryId 3 gives "2", and a
            // result of 0 or less removes the placeholder.
            int id = countryId - 1;
            string tempStr = id <= 0 ? "" : id.ToString();
            retValue = retValue.Replace("|countryID", tempStr);
        }

        return retValue;
    }

    //-职业名称
    public static string GetRoleJobName(int job)
    {
        // The job name comes from the job skill table, or "" when the job has no entry.
        var jobskilldef = JsonDB.Get_jobskilldefDB(job);
        if (jobskilldef != null)
        {
            return jobskilldef._job_name;
        }
        return "";
    }
}
