/*
 * Keeps the client's display, audio and auto-hook settings in static fields and saves them in
 * PlayerPrefs. LoadData first settles the quality level, from saved prefs or from hardware
 * detection, and writes it back. LoadEffectSetting then uses that level to choose defaults for any
 * keys that are missing. The order matters: if it ran first, the defaults would be based on the
 * field's initial value of 2 and not on the detected level. The hideEffect properties also change
 * the main camera's culling mask, so they act on rendering at once as well as storing a flag.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using XLua;
public class Setting3DStatic
{
    /// <summary>
    /// Quality tier, set to 1, 2 or 3 when it comes from hardware detection; a saved pref is used
    /// as stored. The value 2 holds only until DefauleSetting runs.
    /// </summary>
    public static int mQualityLevel = 2;

    public static bool openMusic = true;
    public static float musicValue = 0.5f;

    public static bool openSound = true;
    public static float soundValue = 0.5f;

    public static int maxPlayerNumber = 15;

    public static int showPlayerNumber = 15;

    public static bool hideOtherTitle = false;
    public static bool hideOtherCountry = false;
    public static bool hideOtherName = false;
    public static bool hideOtherSkillEffect = false;
    public static bool hideOtherBodyEffect = false;
    public static bool hideOtherRaiseDragonEffect = false;
    public static bool hideFlowerEffect = false;
    public static bool hideOtherAttendants = false;
    public static bool hideSelfTtile = false;
    public static bool hideOtherPlayer = false;
    public static bool showCanAttack = false;
    public static bool hideMonster = false;
    public static bool hidePet = false;
    public static bool hideTitle = false;
    private static bool _hideEffect = false;

    private static bool _hideEffectYinJi = false;

    public static bool autoBuy = true;

    public static bool autoEatHP = true;

    /// <summary>
    /// Auto-eat HP threshold as a fraction. LoadHookSetting replaces this value on every load.
    /// </summary>
    public static float hpPer = 0.8f;

    private static bool hideOnce = false;

    public static string OtherSpecialName;

    /// <summary>
    /// Prefix for the hook pref keys; each key is this prefix followed by a lowercase suffix such
    /// as "autobuy".
    /// </summary>
    public const string KEY_PRE_HOOK = "Setting3DHookLogic";

    public const string KEY_PRE_NOTIFY = "Setting3DNotifyLogic";

    public const string KEY_QUALITY_SETTING = "Setting_Quality";
    public const string KEY_MUSIC_SETTING = "Setting_Music";
    public const string KEY_MUSIC_VALUE_SETTING = "Setting_Music_Value";
    public const string KEY_SOUND_SETTING = "Setting_Sound";
    public const string KEY_SOUND_VALUE_SETTING = "Setting_Sound_Value";
    public const string KEY_PLAYER_VALUE_SETTING_BAR = "Setting_Player_Value_BAR";
    public const string KEY_PLAYER_VALUE_SETTING = "Setting_Player_Value";
    public const string KEY_HIDE_OTHER_TITLE = "Setting_Hide_Other_Title";
    public const string KEY_HIDE_OTHER_ATTENDANTS = "Setting_Hide_Other_Attendants";
    public const string KEY_HIDE_OTHER_NAME = "Setting_Hide_Other_Name";
    public const string KEY_HIDE_OTHER_SKILL_EFFECT = "Setting_Hide_Other_Skill_Effect";
    public const string KEY_HIDE_OTHER_BODY_EFFECT = "Setting_Hide_Other_Body_Effect";
    public const string KEY_HIDE_FLOWER_EFFECT = "Setting_Hide_Flower_Effect";
    public const string KEY_HIDE_SELF_TITLE = "Setting_Hide_Self_Title";
    public const string KEY_CAMERA_SIZE = "Setting_CAMERA_SIZE";
    public const string KEY_HIDE_RAISE_DRAGON_EFFECT = "Setting_Raise_Dragon_Effect";
    public const string KEY_TEAM_REQ = "Setting_Team_Req";
    public const string KEY_FRIEND_REQ = "Setting_Friend_Req";
    public const string KEY_BANGPAI_REQ = "Setting_BangPai_Req";


    /// <summary>
    /// Setting it true clears bit 15 of the main camera's cullingMask, so objects on layer 15 stop
    /// rendering; setting it false sets the bit again. With no main camera, only the flag changes.
    /// </summary>
    public static bool hideEffect
    {
        get
        {
            return _hideEffect;
        }
        set
        {
            // Checks the main camera through Unity's object truthiness, so a destroyed camera is
            // skipped as well as a null one.
            if (CameraManager.MainCamera)
            {
                if (value)
                    CameraManager.MainCamera.cullingMask &= ~(1 << 15);
                else
                    CameraManager.MainCamera.cullingMask |= (1 << 15);
            }
            _hideEffect = value;
        }
    }
    //隐藏影集，这是后加的，之前隐藏特效就隐藏了所有的特效了，影集也被关闭了特效。
    public static bool hideEffectYinJi
    {
        get
        {
            return _hideEffectYinJi;
        }
        set
        {
            // Works like hideEffect, but on layer 18, so the two can be toggled separately.
            if (CameraManager.MainCamera)
            {
                if (value)
                    CameraManager.MainCamera.cullingMask &= ~(1 << 18);
                else
                    CameraManager.MainCamera.cullingMask |= (1 << 18);
            }
            _hideEffectYinJi = value;
        }
    }


    /// <summary>
    /// Order is required: CheckDefaultSetting settles mQualityLevel before LoadEffectSetting reads
    /// it for the title, name and effect defaults.
    /// </summary>
    public static void LoadData()
    {
        CheckDefaultSetting();
        LoadEffectSetting();

        LoadHookSetting();
    }


    /// <summary>
    /// Called on entering the game. The default notify setup runs only the first time on this
    /// device's prefs.
    /// </summary>
    public static void OnUIEnterGame()
    {
        TrySetDefaultNotify();
    }

    const string PRE_DEFAULT = "default";
    /// <summary>
    /// The key KEY_PRE_NOTIFY + "default" marks that the defaults were applied. It is written
    /// before SetDefaultNotify, so later calls return early even if that step fails.
    /// </summary>
    static void TrySetDefaultNotify()
    {
        var defaultReminder = KEY_PRE_NOTIFY + PRE_DEFAULT;
        if (PlayerPrefs.HasKey(defaultReminder))
        {
            return;
        }
        PlayerPrefs.SetString(defaultReminder, "1");
        SetDefaultNotify();
    }

    static void SetDefaultNotify()
    {
        return;
    }

    /// <summary>
    /// Each hook flag is read only if its key exists, with 1 meaning true; missing keys leave the
    /// field as it is.
    /// </summary>
    static void LoadHookSetting()
    {
        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "autobuy"))
        {
            autoBuy = PlayerPrefs.GetInt(KEY_PRE_HOOK + "autobuy") == 1;
        }
        // The threshold starts at 0.6 and is overridden by the global config "Auto_Eat_HP_Per" in
        // units of 1/10000. For example, "8000" gives 0.8. An empty or missing config keeps 0.6.
        hpPer = 0.6f;
        var hpPerMax = Global.GetGlobalConfig("Auto_Eat_HP_Per");
        if (!string.IsNullOrEmpty(hpPerMax)) hpPer = hpPerMax.AFToInt(0) / 10000.0f;

        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "rangemap"))
        {
            rangeMap = PlayerPrefs.GetInt(KEY_PRE_HOOK + "rangemap") == 1;
        }
        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "rangescreen"))
        {
            rangeScreen = PlayerPrefs.GetInt(KEY_PRE_HOOK + "rangescreen") == 1;
        }

        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "breakdown"))
        {
            autoBreakDown = PlayerPrefs.GetInt(KEY_PRE_HOOK + "breakdown") == 1;
        }
        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "breakdowngreenblue"))
        {
            breakDownGreenBlue = PlayerPrefs.GetInt(KEY_PRE_HOOK + "breakdowngreenblue") == 1;
        }
        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "breakdownpurple"))
        {
            breakDownPurple = PlayerPrefs.GetInt(KEY_PRE_HOOK + "breakdownpurple") == 1;
        }
        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "breakdownpurplehufu"))
        {
            breakDownPurpleHuFu = PlayerPrefs.GetInt(KEY_PRE_HOOK + "breakdownpurplehufu") == 1;
        }
        if (PlayerPrefs.HasKey(KEY_PRE_HOOK + "breakdownorangehufu"))
        {
            breakDownOrangeHuFu = PlayerPrefs.GetInt(KEY_PRE_HOOK + "breakdownorangehufu") == 1;
        }
    }

    /// <summary>
    /// Turns a server list of breakdown codes into hook prefs. It writes only PlayerPrefs; the
    /// static fields pick the values up on the next LoadHookSetting. Breakdown is on unless the
    /// list holds 0. Green/blue needs both 1 and 2. Codes 3, 13 and 14 set purple, purple hufu and
    /// orange hufu. For example, [1, 2, 14] stores 1, 1, 0, 0, 1, and an empty list stores
    /// breakdown 1 with all the others 0.
    /// </summary>
    public static void ServerSetBreakdown(List<int> intList)
    {
        PlayerPrefs.SetInt(KEY_PRE_HOOK + "breakdown", BoolToInt(!intList.Contains(0)));
        PlayerPrefs.SetInt(KEY_PRE_HOOK + "breakdowngreenblue", BoolToInt(intList.Contains(1) && intList.Contains(2)));
        PlayerPrefs.SetInt(KEY_PRE_HOOK + "breakdownpurple", BoolToInt(intList.Contains(3) ));
        PlayerPrefs.SetInt(KEY_PRE_HOOK + "breakdownpurplehufu", BoolToInt(intList.Contains(13) ));
        PlayerPrefs.SetInt(KEY_PRE_HOOK + "breakdownorangehufu", BoolToInt(intList.Contains(14) ));
    }
    static int BoolToInt(bool ret)
    {
        if (ret) return 1;
        return 0;
    }
    /// <summary>
    /// Builds the code list that ServerSetBreakdown reads, with the mapping reversed. When
    /// autoBreakDown is off, the list holds only 0 and no other flag is checked.
    /// </summary>
    public static void RefreshAutoBreakDown()
    {
        List<int> intList = new List<int>();

        if (!autoBreakDown)
        {
            intList.Add(0);
            return;
        }
        if (breakDownGreenBlue)
        {
            intList.Add(1);
            intList.Add(2);
        }
        if (breakDownPurple)
        {
            intList.Add(3);
        }
        if (breakDownPurpleHuFu)
        {
            intList.Add(13);
        }
        if (breakDownOrangeHuFu)
        {
            intList.Add(14);
        }
    }
    /// <summary>
    /// These hook flags default to false until LoadHookSetting finds saved values.
    /// </summary>
    public static bool rangeMap, rangeScreen;
    public static bool rangePoint;
    public static bool autoBreakDown;
    public static bool breakDownGreenBlue;
    public static bool breakDownPurple;
    public static bool breakDownPurpleHuFu;
    public static bool breakDownOrangeHuFu;

    public static void UIPingBi(bool pingbi)
    {
        return;
    }

    public static void HideEffect()
    {
        return;

    }

    /// <summary>
    /// A single switch drives both music and sound: both prefs and both fields get the same value.
    /// SoundInit is then called so the audio state is set up again from the new values.
    /// </summary>
    public static void UIMusicOpen(bool open)
    {
        PlayerPrefs.SetInt(KEY_MUSIC_SETTING, open ? 1 : 0);
        openMusic = open;
        PlayerPrefs.SetInt(KEY_SOUND_SETTING, open ? 1 : 0);
        openSound = open;
        Global.uiMsgReceive.SoundInit();
    }

    /// <summary>
    /// For each setting, a saved key overrides the field. If the key is missing, the current value
    /// is written back, so the next load finds a stored value. Several defaults depend on
    /// mQualityLevel, which must already be set.
    /// </summary>
    static void LoadEffectSetting()
    {
        if (PlayerPrefs.HasKey(KEY_MUSIC_SETTING))
        {
            openMusic = PlayerPrefs.GetInt(KEY_MUSIC_SETTING) == 1;
        }
        else
        {
            PlayerPrefs.SetInt(KEY_MUSIC_SETTING, openMusic ? 1 : 0);
        }
        if (PlayerPrefs.HasKey(KEY_SOUND_SETTING))
        {
            openSound = PlayerPrefs.GetInt(KEY_SOUND_SETTING) == 1;
        }
        else
        {
            PlayerPrefs.SetInt(KEY_SOUND_SETTING, openSound ? 1 : 0);
        }
        if (PlayerPrefs.HasKey(KEY_MUSIC_VALUE_SETTING))
        {
            musicValue = PlayerPrefs.GetFloat(KEY_MUSIC_VALUE_SETTING);
        }
        else
        {
            PlayerPrefs.SetFloat(KEY_MUSIC_VALUE_SETTING, musicValue);
        }
        if (PlayerPrefs.HasKey(KEY_SOUND_VALUE_SETTING))
        {
            soundValue = PlayerPrefs.GetFloat(KEY_SOUND_VALUE_SETTING);
        }
        else
        {
            PlayerPrefs.SetFloat(KEY_SOUND_VALUE_SETTING, soundValue);
        }
        //player show
        if (PlayerPrefs.HasKey(KEY_PLAYER_VALUE_SETTING))
        {
            showPlayerNumber = PlayerPrefs.GetInt(KEY_PLAYER_VALUE_SETTING);
        }
        else
        {
            // On first run, the slider position pref is stored as 1.0 alongside the player count.
            PlayerPrefs.SetInt(KEY_PLAYER_VALUE_SETTING, showPlayerNumber);
            PlayerPrefs.SetFloat(KEY_PLAYER_VALUE_SETTING_BAR, 1.0f);
        }
        //hide player title
        if (PlayerPrefs.HasKey(KEY_HIDE_OTHER_TITLE))
        {
            hideOtherTitle = PlayerPrefs.GetInt(KEY_HIDE_OTHER_TITLE) == 1 ? true : false;
        }
        else
        {
            // Titles, attendants, names, skill effects and the player's own title are hidden by
            // default at every tier except 3.
            hideOtherTitle = mQualityLevel != 3;
            PlayerPrefs.SetInt(KEY_HIDE_OTHER_TITLE, hideOtherTitle ? 1 : 0);
        }

        //hide player 伙伴   
        if (PlayerPrefs.HasKey(KEY_HIDE_OTHER_ATTENDANTS))
        {
            hideOtherAttendants = PlayerPrefs.GetInt(KEY_HIDE_OTHER_ATTENDANTS) == 1 ? true : false;
        }
        else
        {
            hideOtherAttendants = (mQualityLevel != 3);
            PlayerPrefs.SetInt(KEY_HIDE_OTHER_ATTENDANTS, hideOtherAttendants ? 1 : 0);
        }


        //hideotherName
        if (PlayerPrefs.HasKey(KEY_HIDE_OTHER_NAME))
        {
            hideOtherName = PlayerPrefs.GetInt(KEY_HIDE_OTHER_NAME) == 1 ? true : false;
        }
        else
        {
            hideOtherName = (mQualityLevel != 3);
            PlayerPrefs.SetInt(KEY_HIDE_OTHER_NAME, hideOtherName ? 1 : 0);
        }

        //hideOtherSkillEffect
        if (PlayerPrefs.HasKey(KEY_HIDE_OTHER_SKILL_EFFECT))
        {
            hideOtherSkillEffect = PlayerPrefs.GetInt(KEY_HIDE_OTHER_SKILL_EFFECT) == 1 ? true : false;
        }
        else
        {
            hideOtherSkillEffect = (mQualityLevel != 3);
            PlayerPrefs.SetInt(KEY_HIDE_OTHER_SKILL_EFFECT, hideOtherSkillEffect ? 1 : 0);
        }
        //hideOtherBodyEffect
        if (PlayerPrefs.HasKey(KEY_HIDE_OTHER_BODY_EFFECT))
        {
            hideOtherBodyEffect = PlayerPrefs.GetInt(KEY_HIDE_OTHER_BODY_EFFECT) == 1 ? true : false;
        }
        else
        {
            // Body effects and flower effects are hidden by default only at tier 1, so tiers 2 and
            // 3 show them.
            hideOtherBodyEffect = mQualityLevel == 1;
            PlayerPrefs.SetInt(KEY_HIDE_OTHER_BODY_EFFECT, hideOtherBodyEffect ? 1 : 0);

        }

        //hideFollowerEffect
        if (PlayerPrefs.HasKey(KEY_HIDE_FLOWER_EFFECT))
        {
            hideFlowerEffect = PlayerPrefs.GetInt(KEY_HIDE_FLOWER_EFFECT) == 1 ? true : false;
        }
        else
        {
            hideFlowerEffect = mQualityLevel == 1;
            PlayerPrefs.SetInt(KEY_HIDE_FLOWER_EFFECT, hideFlowerEffect ? 1 : 0);
        }

        if (PlayerPrefs.HasKey(KEY_HIDE_SELF_TITLE))
        {
            hideSelfTtile = PlayerPrefs.GetInt(KEY_HIDE_SELF_TITLE) == 1 ? true : false;
        }
        else
        {
            hideSelfTtile = (mQualityLevel != 3);
            PlayerPrefs.SetInt(KEY_HIDE_SELF_TITLE, hideSelfTtile ? 1 : 0);
        }
    }

    /// <summary>
    /// Runs detection or reads the saved level, then stores the result. This makes a first-run
    /// detection permanent for later launches.
    /// </summary>
    public static void CheckDefaultSetting()
    {
        DefauleSetting();
        PlayerPrefs.SetInt(KEY_QUALITY_SETTING, mQualityLevel);
    }

    /// <summary>
    /// When ignorePrefs is true, the saved level is ignored and the tier is detected from the
    /// hardware again; the result is not saved here. The device details are logged every time.
    /// </summary>
    public static void DefauleSetting(bool ignorePrefs = false)
    {
        LoggerHelper.Debug("检测默认设置!", null, false);

        LoggerHelper.Debug("sysInfo--->\nsupportsImageEffects=" + SystemInfo.supportsImageEffects +
            "\ndeviceName=" + SystemInfo.deviceName + "\ndeviceModel=" + SystemInfo.deviceModel +
            "\ndeviceUniqueIdentifier=" + SystemInfo.deviceUniqueIdentifier +
             "\nsupportsRenderToCubemap=" + SystemInfo.supportsRenderToCubemap +
            "\nsystemMemorySize=" + SystemInfo.systemMemorySize +
            "\ngraphicsMemorySize=" + SystemInfo.graphicsMemorySize +
            "\ngraphicsDeviceID=" + SystemInfo.graphicsDeviceID +
            "\ngraphicsDeviceName=" + SystemInfo.graphicsDeviceName +
            "\ngraphicsDeviceVendorID=" + SystemInfo.graphicsDeviceVendorID +
            "\ngraphicsDeviceType=" + SystemInfo.graphicsDeviceType +
            "\ngraphicsDeviceVersion=" + SystemInfo.graphicsDeviceVersion +
            "\ngraphicsShaderLevel=" + SystemInfo.graphicsShaderLevel +
            "\ngraphicsMultiThreaded=" + SystemInfo.graphicsMultiThreaded +
            "\nsupportsShadows=" + SystemInfo.supportsShadows +
            "\ngraphicsDeviceVendor=" + SystemInfo.graphicsDeviceVendor +
            "\nmaxCubemapSize=" + SystemInfo.maxCubemapSize, null, false);

        if (!ignorePrefs && PlayerPrefs.HasKey(KEY_QUALITY_SETTING))
        {
            mQualityLevel = PlayerPrefs.GetInt(KEY_QUALITY_SETTING);
        }
        else
        {
            // On iPhone, the tier comes from processorFrequency (MHz) with strict bounds. For
            // example, 1600 gives 2, while exactly 1800 gives 2 and not 3.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                int global_frequency = SystemInfo.processorFrequency;
                if (global_frequency > 1800)  //极致
                {
                    mQualityLevel = 3;
                }
                else if (global_frequency > 1400)  //高
                {
                    mQualityLevel = 2;
                }
                else  //中
                {
                    mQualityLevel = 1;
                }
            }
            else
            {
                // On other platforms, the tier comes from systemMemorySize (MB) with inclusive
                // bounds. For example, 1500 gives 2 and exactly 2000 gives 3.
                int global_persicion = SystemInfo.systemMemorySize;
                if (global_persicion >= 2000)  //极致
                {
                    mQualityLevel = 3;
                }
                else if (global_persicion >= 1000)  //高
                {
                    mQualityLevel = 2;
                }
                else  //中
                {
                    mQualityLevel = 1;
                }
            }
        }
    }
}
