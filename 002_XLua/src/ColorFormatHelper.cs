/*
 * Maps colour enums, plain int ids, quality levels and on/off flags to colours for UI text. Each
 * result is either a Unity Color or a hex text tag such as "[C28451]". Several key sets come in
 * pairs: a Str/Hex method gives the tag text and a matching method gives a Color for the same key.
 * Unknown keys fall back to different results: white for most, an empty string for some string
 * maps, and null for the id-based text wrappers. The quality-based tag methods read Global config
 * first and use fixed tags only when it is empty. Every method is static and no state is shared
 * between calls.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Stateless holder of static lookups; the nested ColorType enum supplies named ids for the
/// int-based wrappers.
/// </summary>
public class ColorFormatHelper
{
    /// <summary>
    /// 获取绑定色值字符串，仅仅为了表现
    /// </summary>
    public static string GetUIColorStr(UtilUIColor color, bool hasChar = true)
    {
        // Stays empty when color matches no case, so an unlisted UtilUIColor yields "" or, with
        // hasChar, the pieces "[", "" and "]".
        string strColor = "";
        switch (color)
        {
            case UtilUIColor.Green:
                strColor = "5BA938";
                break;
            case UtilUIColor.Red:
                strColor = "B73527";
                break;
            case UtilUIColor.Orange:
                strColor = "C28451";
                break;
            case UtilUIColor.Brown_Light:
                strColor = "84675D";
                break;
            case UtilUIColor.Brown_Dark:
                strColor = "583e2c";
                break;
            case UtilUIColor.blue_Light:
                strColor = "F0F1F7";
                break;
            case UtilUIColor.blue:
                strColor = "448CBD";
                break;
            case UtilUIColor.Yellow_Light:
                strColor = "FFFEEF";
                break;
            case UtilUIColor.Yellow_Dark:
                strColor = "FFCE6B";
                break;
        }
        // hasChar defaults to true here, unlike NewGetPanelColorStr and GetPanelColorStr, which
        // default to false; ChangeSingleUIColor relies on this default to get the bracketed form.
        if (hasChar)
        {
            return StringHelper.BuildString("[", strColor, "]");
        }
        else
        {
            return strColor;
        }
    }

    /// <summary>
    /// Components are 0-255 bytes with alpha 255, handed to AFUtil.BuildColor; enum values without
    /// a case reach the Color.white return below.
    /// </summary>
    public static Color GetUIColor(UtilUIColor color)
    {
        switch (color)
        {
            case UtilUIColor.Green:
                return AFUtil.BuildColor(91, 169, 59, 255);
            case UtilUIColor.Red:
                return AFUtil.BuildColor(183, 53, 39, 255);
            case UtilUIColor.Orange:
                return AFUtil.BuildColor(194, 132, 81, 255);
            case UtilUIColor.Brown_Light:
                return AFUtil.BuildColor(132, 103, 93, 255);
            case UtilUIColor.Brown_Dark:
                return AFUtil.BuildColor(88, 62, 44, 255);
            case UtilUIColor.blue_Light:
                return AFUtil.BuildColor(240, 241, 247, 255);
            case UtilUIColor.blue:
                return AFUtil.BuildColor(68, 140, 189, 255);
            case UtilUIColor.Yellow_Light:
                return AFUtil.BuildColor(255, 254, 239, 255);
            case UtilUIColor.Yellow_Dark:
                return AFUtil.BuildColor(255, 206, 107, 255);
        }
        return Color.white;
    }

    /// <summary>
    /// Passes three pieces as one array to StringHelper.BuildString: the bracketed tag from
    /// GetUIColorStr, the font text, and the "[-]" closer; for Red the tag is built from "[",
    /// "B73527" and "]".
    /// </summary>
    public static string ChangeSingleUIColor(string font, UtilUIColor Sharp)
    {
        return StringHelper.BuildString(new string[] { GetUIColorStr(Sharp), font, "[-]" });
    }

    /// <summary>
    /// Entries mix 6-digit and 8-digit hex and are returned exactly as listed, with no alpha added
    /// or removed; unlisted values leave the string empty.
    /// </summary>
    public static string NewGetPanelColorStr(NewPanelColor color, bool hasChar = false)
    {
        string strColor = "";
        switch (color)
        {
            case NewPanelColor.white_light_1:
                strColor = "ffffff";
                break;
            case NewPanelColor.blue_dark_2:
                strColor = "381414FF";
                break;
            case NewPanelColor.blue_dark_3:
                strColor = "9ed7ff";
                break;
            case NewPanelColor.red_light_4:
                strColor = "CB0A05FF";
                break;
            case NewPanelColor.orange_light_5:
                strColor = "FF5501FF";
                break;
            case NewPanelColor.green_lihgt_6:
                strColor = "078707FF";
                break;
            case NewPanelColor.yellow_light_7:
                strColor = "ffde6f";
                break;
            case NewPanelColor.blue_lihgt_8:
                strColor = "49b4ff";
                break;
            case NewPanelColor.purple_dark_9:
                strColor = "ff60ee";
                break;
            case NewPanelColor.purple_light_10:
                strColor = "ba4eff";
                break;
            case NewPanelColor.brown_dark_11:
                strColor = "492400";
                break;
            case NewPanelColor.blue_dark_12:
                strColor = "0065fc";
                break;
            case NewPanelColor.black_dark_13:
                strColor = "213847";
                break;
            case NewPanelColor.yellow_dark_14:
                strColor = "ffe398";
                break;
            case NewPanelColor.blue_dark_15:
                strColor = "013052";
                break;
            

        }
        if (hasChar)
        {
            return StringHelper.BuildString("[", strColor, "]");
        }
        else
        {
            return strColor;
        }
    }

    /// <summary>
    /// Each case builds an opaque colour from 0-255 components; values with no case fall through to
    /// Color.white.
    /// </summary>
    public static Color NewGetPanelColor(NewPanelColor color)
    {
        switch (color)
        {
            case NewPanelColor.white_light_1:
                return AFUtil.BuildColor(255, 255, 255, 255);
            case NewPanelColor.blue_dark_2:
                return AFUtil.BuildColor(178, 198, 231, 255);
            case NewPanelColor.blue_dark_3:
                return AFUtil.BuildColor(157, 215, 255, 255);
            case NewPanelColor.red_light_4:
                return AFUtil.BuildColor(203, 10, 5, 255);
            case NewPanelColor.orange_light_5:
                return AFUtil.BuildColor(251, 177, 19, 255);
            case NewPanelColor.green_lihgt_6:
                return AFUtil.BuildColor(7, 135, 7, 255);
            case NewPanelColor.yellow_light_7:
                return AFUtil.BuildColor(255, 222, 111, 255);
            case NewPanelColor.blue_lihgt_8:
                return AFUtil.BuildColor(73, 180, 255, 255);
            case NewPanelColor.purple_dark_9:
                return AFUtil.BuildColor(255, 96, 238, 255);
            case NewPanelColor.purple_light_10:
                return AFUtil.BuildColor(186, 78, 255, 255);
            case NewPanelColor.brown_dark_11:
                return AFUtil.BuildColor(73, 36, 0, 255);
            case NewPanelColor.blue_dark_12:
                return AFUtil.BuildColor(0, 101, 252, 255);
            case NewPanelColor.black_dark_13:
                return AFUtil.BuildColor(33, 56, 71, 255);
            case NewPanelColor.yellow_dark_14:
                return AFUtil.BuildColor(255, 227, 152, 255);
            case NewPanelColor.blue_dark_15:
                return AFUtil.BuildColor(1, 48, 82, 255);
            
        }
        return Color.white;
    }

    /// <summary>
    /// Chooses the colour by a plain int id instead of an enum; Sharp defaults to 16, so a call
    /// with only font uses the last case.
    /// </summary>
    public static string NewChangeSingleColor(string font,int Sharp = 16)
    {
        string str = null;
        if (string.IsNullOrEmpty(font)|| !isRightFontColor(Sharp))
        {
            LoggerHelper.Debug("font 为空");
            str = null;
        }
        // Ids 1 to 16 each produce "[hex]" + font + "[-]"; for example font "Gold" with Sharp 4
        // gives "[CB0A05]Gold[-]". string.Concat treats a null font as empty.
        switch (Sharp)
        {
            case 1:str = string.Concat("[ffffff]", font, "[-]");break;
            case 2:str = string.Concat("[b2c6e7]", font, "[-]");break;
            case 3:str = string.Concat("[9ed7ff]", font, "[-]");break;
            case 4:str = string.Concat("[CB0A05]", font, "[-]");break;
            case 5:str = string.Concat("[fbb113]", font, "[-]");break;
            case 6:str = string.Concat("[078707]", font, "[-]");break;
            case 7:str = string.Concat("[ffde6f]", font, "[-]");break;
            case 8:str = string.Concat("[49b4ff]", font, "[-]");break;
            case 9:str = string.Concat("[ff60ee]", font, "[-]"); break;
            case 10:str = string.Concat("[ba4eff]", font, "[-]"); break;
            case 11:str = string.Concat("[492400]", font, "[-]"); break;
            case 12:str = string.Concat("[0065fc]", font, "[-]"); break;
            case 13:str = string.Concat("[213847]", font, "[-]"); break;
            case 14:str = string.Concat("[ba4eff]", font, "[-]"); break;
            case 15:str = string.Concat("[013052]", font, "[-]"); break;
            case 16:str = string.Concat("[381414]", font, "[-]"); break;
            
            // Any other id, including 0 and negatives, logs a debug line and returns str, which is
            // still null at this point.
            default:
                LoggerHelper.Debug("无此颜色 ，如需要请加入");
                return str;
        }

        return str;
    }

    private static bool isRightFontColor(int Sharp)
    {
        if (Sharp < 1 && Sharp > 11 && Sharp < 20 && Sharp > 30)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// light changes only quality 1, giving (14,255,67) instead of (7,135,7). is_white_bg matters
    /// only outside 1-6: quality 0 with is_white_bg gives (88,62,44), otherwise white. These calls
    /// pass no alpha, leaving it to AFUtil.BuildColor.
    /// </summary>
    public static Color GetRBGColorByQuality(int quality, bool light = false, bool is_white_bg = false)
    {
        switch (quality)
        {
            case 1:
                if (light) return AFUtil.BuildColor(14, 255, 67);
                else return AFUtil.BuildColor(7, 135, 7);
            case 2:
                return AFUtil.BuildColor(2, 100, 210);
            case 3:
                return AFUtil.BuildColor(187, 17, 194);
            case 4:
                return AFUtil.BuildColor(255, 85, 1);
            case 5:
                return AFUtil.BuildColor(203, 10, 5);
            case 6:
                return AFUtil.BuildColor(236, 29, 126);
            default:
                if (is_white_bg) return AFUtil.BuildColor(88, 62, 44);
                else return Color.white;
        }
    }

    /// <summary>
    /// Quality 1 with light returns its fixed tag before any config read; every other case goes
    /// through the lookup below.
    /// </summary>
    public static string GetHexColorByQuality(int quality, bool light = false, bool is_white_bg = false)
    {
        // 绿色开启
        if (light && quality == 1) return "[0EFF43]";

        string color = "";
        // The key is the prefix plus the decimal quality, so quality 3 reads "ITEM_NAME_COLOR_3";
        // a non-empty value is returned unchanged, whatever text it holds.
        color = Global.GetGlobalConfig("ITEM_NAME_COLOR_" + quality);

        if (!string.IsNullOrEmpty(color)) return color;
        // Reached only when the config value is null or empty; is_white_bg then selects a dark tag
        // instead of white.
        if (is_white_bg) return "[583E2C]";
        return "[FFFFFF]";
    }


    /// <summary>
    /// Works like GetHexColorByQuality but reads keys "ITEM_NAME_COLOR1_" + quality, for example
    /// "ITEM_NAME_COLOR1_2"; the light shortcut and both fallbacks are the same.
    /// </summary>
    public static string GetItemHexColorByQuality(int quality, bool light = false, bool is_white_bg = false)
    {
        // 绿色开启
        if (light && quality == 1) return "[0EFF43]";

        string color = "";
        color = Global.GetGlobalConfig("ITEM_NAME_COLOR1_" + quality);

        if (!string.IsNullOrEmpty(color)) return color;
        if (is_white_bg) return "[583E2C]";
        return "[FFFFFF]";
    }

    public static string GetColorNameByQuality(int quality)
    {
        // The fallback name is looked up first on every call; qualities 1 to 6 overwrite it, and
        // all other values keep it.
        string name = Global.GetTip("C_F_H_10521");
        switch (quality)
        {
            case 1:
                name = Global.GetTip("C_F_H_10522"); // 绿
                break;
            case 2:
                name = Global.GetTip("C_F_H_10523"); // 蓝
                break;
            case 3:
                name = Global.GetTip("C_F_H_10524"); // 紫
                break;
            case 4:
                name = Global.GetTip("C_F_H_10525"); // 橙
                break;
            case 5:
                name = Global.GetTip("C_F_H_10526"); // 红
                break;
            case 6:
                name = Global.GetTip("C_F_H_10527"); // 粉
                break;
        }
        return name;
    }

    /// <summary>
    /// Match is exact and case-sensitive, so "Red" or " red" fall to white; "pink" maps to
    /// Color.magenta, and both "grey" and "gray" are accepted.
    /// </summary>
    public static Color GetColor(string color)
    {
        switch (color)
        {
            case "red": return Color.red;
            case "blue": return Color.blue;
            case "cyan": return Color.cyan;
            case "green": return Color.green;
            case "yellow": return Color.yellow;
            case "grey": return Color.grey;
            case "gray": return Color.gray;
            case "black": return Color.black;
            case "pink": return Color.magenta;
            default: return Color.white;
        }
    }

    public static Color GetDefaultColor()
    {
        return ColorFormatHelper.CreateColor(146, 122, 113);
    }

    public static string GetDefaultColorHex()
    {
        return "[84675D]";

    }

    /// <summary>
    /// Convert.ToInt32 with base 16 takes bare hex digits, with an optional "0x" prefix, so a
    /// bracketed tag or "#" prefix must be stripped first; other characters throw FormatException.
    /// </summary>
    public static Color ParseColorByStr(string strColor)
    {
        return ColorFormatHelper.ParseColorByInt(Convert.ToInt32(strColor, 16));
    }

    /// <summary>
    /// Only the low 24 bits are read as RRGGBB: 0xC28451 gives r 194, g 132 and b 81, about (0.761,
    /// 0.518, 0.318). The float locals make r / 255 a float division, and the three-argument Color
    /// constructor leaves alpha at 1.
    /// </summary>
    public static Color ParseColorByInt(int color)
    {
        float r = (color >> 16) & 255;
        float g = (color >> 8) & 255;
        float b = color & 255;
        return new Color(r / 255, g / 255, b / 255);
    }

    /// <summary>
    /// 获取国家名称
    /// </summary>
    public static string GetCountryNameColor(string countryId = "")
    {
        // Starts as a white tag, so any id other than "1" to "4", including the default "",
        // returns "[FFFFFF]" rather than a name; matching ids return the Chat_CountryTitle_n tip
        // text.
        string countryName = "[FFFFFF]";
        switch (countryId)
        {
            case "1":
                countryName = Global.GetTip("Chat_CountryTitle_1");
                break;
            case "2":
                countryName = Global.GetTip("Chat_CountryTitle_2");
                break;
            case "3":
                countryName = Global.GetTip("Chat_CountryTitle_3");
                break;
            case "4":
                countryName = Global.GetTip("Chat_CountryTitle_4");
                break;
        }
        return countryName;
    }

    /// <summary>
    /// Unlike the other string maps, the default branch fills in "ffffff", so the result is never
    /// empty; with the default hasChar false it is bare hex.
    /// </summary>
    public static string GetPanelColorStr(PanelColor color, bool hasChar = false)
    {
        string strColor = "";
        switch (color)
        {
            case PanelColor.brown_light_1:
                strColor = "927a47";
                break;
            case PanelColor.brown_dark_2:
                strColor = "954b24";
                break;
            case PanelColor.blue_light_3:
                strColor = "2073e3";
                break;
            case PanelColor.yellow_light_4:
                strColor = "d56229";
                break;
            case PanelColor.green_light_5:
                strColor = "06a611";
                break;
            case PanelColor.red_6:
                strColor = "f0451e";
                break;
            case PanelColor.grey_7:
                strColor = "abaaa9";
                break;
            case PanelColor.white_middle_8:
                strColor = "f2edd4";
                break;
            case PanelColor.white_dark_9:
                strColor = "c6b080";
                break;
            case PanelColor.purple_dark_10:
                strColor = "b241cd";
                break;
            case PanelColor.brown_dark_11:
                strColor = "613717";
                break;
            case PanelColor.purple_light_20:
                strColor = "c82aed";
                break;
            case PanelColor.white_21:
                strColor = "ffffff";
                break;
            case PanelColor.white_dark_22:
                strColor = "dfd1ab";
                break;
            case PanelColor.green_dark_23:
                strColor = "4ae263";
                break;
            case PanelColor.blue_dark_24:
                strColor = "32a6df";
                break;
            case PanelColor.orange_dark_25:
                strColor = "dfae29";
                break;
            case PanelColor.purple_dark_26:
                strColor = "b241cd";
                break;
            case PanelColor.grey_27:
                strColor = "abaaa9";
                break;
            case PanelColor.yellow_dark_28:
                strColor = "d8dd4b";
                break;
            case PanelColor.orange_light_29:
                strColor = "d56229";
                break;
            case PanelColor.brown_dark_30:
                strColor = "5c3111";
                break;
            case PanelColor.orange_dark_31:
                strColor = "f07f01";
                break;
            case PanelColor.pink_32:
                strColor = "f91e73";
                break;
            default:
                strColor = "ffffff";
                break;
        }
        if (hasChar)
        {
            return StringHelper.BuildString("[", strColor, "]");
        }
        else
        {
            return strColor;
        }
    }
    /// <summary>
    /// Same PanelColor keys as GetPanelColorStr, returned as opaque colours through three-argument
    /// BuildColor calls.
    /// </summary>
    public static Color GetPanelColor(PanelColor color)
    {
        switch (color)
        {
            case PanelColor.brown_light_1:
                return AFUtil.BuildColor(146, 122, 71);
            case PanelColor.brown_dark_2:
                return AFUtil.BuildColor(149, 75, 36);
            case PanelColor.blue_light_3:
                return AFUtil.BuildColor(32, 115, 227);
            case PanelColor.yellow_light_4:
                return AFUtil.BuildColor(238, 246, 32);
            case PanelColor.green_light_5:
                // 06 is plain decimal 6, because C# has no octal literals.
                return AFUtil.BuildColor(06, 166, 17);
            case PanelColor.red_6:
                return AFUtil.BuildColor(203, 10, 5);
            case PanelColor.grey_7:
                return AFUtil.BuildColor(171, 170, 169);
            case PanelColor.white_middle_8:
                return AFUtil.BuildColor(242, 237, 212);
            case PanelColor.white_dark_9:
                return AFUtil.BuildColor(198, 176, 128);
            case PanelColor.purple_dark_10:
                return AFUtil.BuildColor(178, 65, 205);
            case PanelColor.brown_dark_11:
                return AFUtil.BuildColor(97, 55, 23);
            case PanelColor.purple_light_20:
                return AFUtil.BuildColor(200, 42, 237);
            case PanelColor.white_21:
                return AFUtil.BuildColor(255, 255, 255);
            case PanelColor.white_dark_22:
                return AFUtil.BuildColor(223, 209, 171);
            case PanelColor.green_dark_23:
                // Likewise, 0226 is read as decimal 226.
                return AFUtil.BuildColor(74, 0226, 99);
            case PanelColor.blue_dark_24:
                return AFUtil.BuildColor(50, 166, 223);
            case PanelColor.orange_dark_25:
                return AFUtil.BuildColor(223, 174, 41);
            case PanelColor.purple_dark_26:
                return AFUtil.BuildColor(178, 65, 205);
            case PanelColor.grey_27:
                return AFUtil.BuildColor(171, 170, 169);
            case PanelColor.yellow_dark_28:
                return AFUtil.BuildColor(216, 221, 75);
            case PanelColor.orange_light_29:
                return AFUtil.BuildColor(213, 98, 41);
            case PanelColor.brown_dark_30:
                return AFUtil.BuildColor(92, 49, 17);
            case PanelColor.orange_dark_31:
                return AFUtil.BuildColor(240, 127, 1);
            case PanelColor.pink_32:
                return AFUtil.BuildColor(249, 30, 115);
        }
        // Any PanelColor value without a case, including undefined casts, returns white.
        return Color.white;
    }

    /// <summary>
    /// Integer components divided by 255f become 0-1 floats; for example, 146 gives about 0.573.
    /// Values are not clamped, so inputs above 255 give components above 1. Alpha defaults to 255,
    /// which is fully opaque (1).
    /// </summary>
    public static Color CreateColor(int r, int g, int b, int a = 255)
    {
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    /// <summary>
    /// Returns an 8-digit tag with an FF tail: grey for inactive, dark red-brown for active.
    /// </summary>
    public static string GetActiveAttrLabHexColor(bool active)
    {
        if (active == false)
        {
            return "[515050FF]";
        }

        return "[381414FF]";
    }
    /// <summary>
    /// Gives the same pair as GetActiveAttrLabHexColor in Color form: 515050 is (81,80,80) for
    /// inactive and 381414 is (56,20,20) for active.
    /// </summary>
    public static Color GetActiveAttrLabColor(bool active)
    {
        if (active == false)
        {
            return CreateColor(81, 80, 80);
        }

        return CreateColor(56, 20, 20);
    }

    /// <summary>
    /// Uses the same inactive grey, but the active state is green (7,135,7) instead of dark
    /// red-brown.
    /// </summary>
    public static Color GetActiveAttrLabColor_2(bool active)
    {
        if (active == false)
        {
            return CreateColor(81, 80, 80);
        }

        return CreateColor(7, 135, 7);
    }


    /// <summary>
    /// is_enough false wins over is_dark. is_dark defaults to true here but false in
    /// GetEnoughColorHex, so with defaults this gives (7,135,7) while the hex method gives
    /// "[0EFF43]", which is (14,255,67).
    /// </summary>
    public static Color GetEnoughColor(bool is_enough, bool is_dark = true)
    {
        if (!is_enough) return CreateColor(203, 10, 5);
        if (!is_dark) return CreateColor(14, 255, 67);
        return CreateColor(7, 135, 7);
    }

    /// <summary>
    /// Returns red when not enough, otherwise the bright or dark green chosen by is_dark; these are
    /// the same three colours as GetEnoughColor in tag form.
    /// </summary>
    public static string GetEnoughColorHex(bool is_enough, bool is_dark = false)
    {
        if (!is_enough)
            return "[CB0A05]";

        if (!is_dark)
            return "[0EFF43]";

        return "[078707]";
    }

    /// <summary>
    /// This method and the four below each return one fixed bracketed tag on every call, with no
    /// input and no lookup.
    /// </summary>
    public static string GetAttrTypeColorHex()
    {
        return "[705446]";
    }

    public static string GetAttrTypeColorHexItemTips()
    {
        return "[F1F0D6]";
    }

    public static string GetAttrValueColorHex()
    {
        return "[C28451]";
    }

	public static string GetAttrValueColorRedHex()
	{
		return "[CB0A05]";
	}

    public static string GetAttrAddValueColorHex()
    {
        return "[078707]";
    }

    /// <summary>
    /// Uses the same wrap as NewChangeSingleColor, but the ids follow the PanelColor numbering: 1
    /// to 11 and 20 to 30. For example, ("x", 21) gives "[ffffff]x[-]".
    /// </summary>
    public static string ChangeSingleColor(string font,int Sharp)
    {
        string str=null;
        if (string.IsNullOrEmpty(font) || !isRightFontColor(Sharp))
        {
            LoggerHelper.Debug("font 为空");
            str = null;
        }
        switch (Sharp)
        {
            case 1:str = string.Concat("[927a47]", font, "[-]");break;
            case 2:str = string.Concat("[954b24]", font, "[-]");break;
            case 3:str = string.Concat("[2073e3]", font, "[-]");break;
            case 4:str = string.Concat("[eef620]", font, "[-]");break;
            case 5:str = string.Concat("[06a611]", font, "[-]");break;
            case 6:str = string.Concat("[f0451e]", font, "[-]");break;
            case 7:str = string.Concat("[abaaa9]", font, "[-]");break;
            case 8:str = string.Concat("[f2edd4]", font, "[-]");break;
            case 9:str = string.Concat("[c6b080]", font, "[-]"); break;
            case 10:str = string.Concat("[b241cd]", font, "[-]"); break;
            case 11:str = string.Concat("[613717]", font, "[-]"); break;
            case 20:str = string.Concat("[c82aed]", font, "[-]"); break;
            case 21:str = string.Concat("[ffffff]", font, "[-]"); break;
            case 22:str = string.Concat("[dfd1ab]", font, "[-]"); break;
            case 23:str = string.Concat("[4ae263]", font, "[-]"); break;
            case 24:str = string.Concat("[32a6df]", font, "[-]"); break;
            case 25:str = string.Concat("[dfae29]", font, "[-]"); break;
            case 26:str = string.Concat("[b241cd]", font, "[-]"); break;
            case 27:str = string.Concat("[abaaa9]", font, "[-]"); break;
            case 28:str = string.Concat("[d8dd4b]", font, "[-]"); break;
            case 29:str = string.Concat("[d56229]", font, "[-]"); break;
            case 30:str = string.Concat("[5c3111]", font, "[-]"); break;
            // Ids 12 to 19, 31 and above, and anything below 1 log a debug line and return null.
            default:
                LoggerHelper.Debug("无此颜色 ，如需要请加入");
                return str;
        }

        return str;
    }

    /// <summary>
    /// Colour ids for NewChangeSingleColor: Red is 4 ([CB0A05], red_light_4); Normal is 1, the
    /// plain white the id list starts with (0 is no colour and gives no text).
    /// </summary>
    public enum ColorType
    {
        Normal = 1,
        Red = 4
    }
}
