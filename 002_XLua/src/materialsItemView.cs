/*
 * Shows one dungeon entry card with its name, level and power requirements, pictures and a red
 * dot. A caller picks one of the Set_ methods by dungeon kind. Each one stores the CopyInfo,
 * copies its copyId into selfInfoID, fetches the matching config row from JsonDB and fills the
 * card through the GetData overload for that row type. It then lights the red dot when enterNum is
 * above zero. Clicking the background broadcasts "OnSelectClfbItem" with the card itself, so a
 * listener can read GetInfo, GetMType and selfInfoID.
 */
#region Model
using LogicLibrary;
using System;
using UnityEngine;
using AllaNor;

// 实体类 materialsItemView 。
public class materialsItemView : MonoBehaviour
{
    #region 实体成员
    /// <summary>
    /// Stays -1 until a Set_ method runs, then holds the copyId of the shown entry.
    /// </summary>
    [HideInInspector]
    public int selfInfoID = -1;

    private clfb.CopyInfo Info;

    /// <summary>
    /// Set only by Set_Team, to 1, and never cleared. It reads 0 on a fresh card and stays 1 if a
    /// card once used for a team entry is filled again.
    /// </summary>
    private int mType;

    private bool isPowerEnough;
    private bool isLevelEnough;

    private string mname = string.Empty;
    /// <summary>
    /// Taken from bg_go in Awake; SetBg draws the first picture name into it.
    /// </summary>
    private UITexture bg_tex;

    [SerializeField]
    public UITexture icon_tex;
    [SerializeField]
    public GameObject bg_go; 		//背景
    [SerializeField]
    public GameObject redPoint_go; 		//红点
    [SerializeField]
    public GameObject lock_go; 		//锁
    [SerializeField]
    public GameObject info_go; 		//副本信息容器
    [SerializeField]
    public UILabel lv_lbl; 		//等级要求
    [SerializeField]
    public UILabel power_lbl; 		//战力要求
    [SerializeField]
    public UILabel name_lbl; 		//名称
    [SerializeField]
    public UISprite icon_spr;

    private int needLevel;
    #endregion
    #region 扩展区
    #endregion
    void Awake()
    {
        // bg_tex must be fetched before any Set_ call, since SetBg draws into it.
        bg_tex = bg_go.GetComponent<UITexture>();
        // The red dot starts hidden until SetHasTimes decides.
        GameObjectExpand.AFHide(redPoint_go);
        AddUIListeners();
    }
    #region 业务逻辑

    /// <summary>
    /// Shows tex with the named picture from the common texture path. It skips the load when the
    /// main texture already carries that name.
    /// </summary>
    void SetTexture(UITexture tex, string str)
    {
        // When the texture is missing or no picture name is given it keeps its current state, so
        // it is not shown by this call.
        if (tex == null || String.IsNullOrEmpty(str))
            return;
        // The same picture is already loaded, so it only makes sure the widget is visible.
        if (tex.mainTexture != null && tex.mainTexture.name == str)
        {
            GameObjectExpand.AFShow(tex.gameObject);
            return;
        }

        UITextureParam uiTextureParam = new UITextureParam(tex.gameObject);
        uiTextureParam.texturePath = AssetsManager.data_CommonTexPath + str;
        uiTextureParam.texture = tex;
        uiTextureParam.isMakePixelPerfect = true;

        // Once loading is done, the widget is renamed to the picture name.
        uiTextureParam.loadDoneAction = (uiTsexture, textureParam) =>
        {
            tex.name = str;
        };

        UITextureManager.Instance.LoadTexture(uiTextureParam);
        // The widget is shown right away, while the load requested above may still be running.
        GameObjectExpand.AFShow(tex.gameObject);
    }
    #endregion
    #region UI响应事件

    public clfb.CopyInfo GetInfo()
    {
        return Info;
    }
    public int GetMType()
    {
        return mType;
    }
    #endregion
    #region 监听事件回调
    /// <summary>
    /// All four Set_ methods follow one order: store the info, record its id, fill from config, set
    /// the red dot. They differ only in the config table and, for Set_Team, in mType.
    /// </summary>
    public void Set_Glod(clfb.CopyInfo info)
    {
        Info = info;
        GetServerData(info.copyId);
        // Gold entries read the jqfb table, whose GetData overload draws a sprite instead of two
        // textures.
        GetData(JsonDB.Get_jqfb_configDB(info.copyId));
        SetHasTimes(info.enterNum > 0);
    }

    public void Set_Exp(clfb.CopyInfo info)
    {
        Info = info;

        GetServerData(info.copyId);
        GetData(JsonDB.Get_jyfb_configDB(info.copyId));
        SetHasTimes(info.enterNum > 0);
    }


    public void Set_Material(clfb.CopyInfo info)
    {
        Info = info;

        GetServerData(info.copyId);
        GetData(JsonDB.Get_clfb_configDB(info.copyId));
        SetHasTimes(info.enterNum > 0);
    }

    /// <summary>
    /// Only team entries set mType to 1.
    /// </summary>
    public void Set_Team(clfb.CopyInfo info)
    {
        Info = info;
        mType = 1;
        GetServerData(info.copyId);
        GetData(JsonDB.Get_group_copy_configDB(info.copyId));
        SetHasTimes(info.enterNum > 0);
    }

    public void OnClickItem()
    {
        // The card passes itself, so listeners can reach its info and type.
        MsgDispatch.SendMsg("OnSelectClfbItem", this);
    }

    public void GetServerData(int key)
    {
        selfInfoID = key;

    }

    public void SetHasTimes(bool hasTimes)
    {
        redPoint_go.SetActive(hasTimes);
    }

    /// <summary>
    /// Fills the card from a clfb row. Unlike the other overloads, it compares power with mAllce,
    /// and its locked text passes the raw level number to the tip rather than a formatted level
    /// string.
    /// </summary>
    public void GetData(clfb_configDB data)
    {
        mname = data._name;
        name_lbl.text = mname;
        // Level gate: a character level at or above _need_level picks light yellow and the
        // requirement text. Otherwise the label turns dark yellow and gets an extra tip line.
        isLevelEnough = Global.mInterClient.mMainCharacter.mLevel >= data._need_level;

        if (isLevelEnough)
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Light);
            lv_lbl.text = Global.GetTip("J_J_I_3") + "\n"
                + Global.GetTip("P_F_S_I_D_11783", Global.GetTotalLevelString(data._need_level, false));
        }
        else
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Dark);
            lv_lbl.text = Global.GetTip("P_F_S_I_D_11783", data._need_level) + "\n" + Global.GetTip("E_L_I_D_11340");
        }

        isPowerEnough = Global.mInterClient.mMainCharacter.mAllce >= data._recommend_power;
        power_lbl.text = Global.GetTip("J_J_I_4") + data._recommend_power;

        SetBg(bg_tex, icon_tex, data._pic);
    }

    /// <summary>
    /// Same steps as the clfb overload, but the power check uses the character's power field and
    /// both level texts use GetTotalLevelString with true.
    /// </summary>
    public void GetData(jyfb_configDB data)
    {
        mname = data._name;
        name_lbl.text = mname;
        isLevelEnough = Global.mInterClient.mMainCharacter.mLevel >= data._need_level;

        if (isLevelEnough)
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Light);
            lv_lbl.text = Global.GetTip("J_J_I_3") + "\n"
                + Global.GetTotalLevelString(data._need_level, true);
        }
        else
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Dark);
            lv_lbl.text = Global.GetTip("P_F_S_I_D_11783",
                 Global.GetTotalLevelString(data._need_level, true)) + "\n" + Global.GetTip("E_L_I_D_11340");
        }

        isPowerEnough = Global.mInterClient.mMainCharacter.power >= data._recommend_power;
        power_lbl.text = Global.GetTip("J_J_I_4") + data._recommend_power;

        SetBg(bg_tex, icon_tex, data._pic);
    }

    /// <summary>
    /// Same as the jyfb overload, for a team config row, ending with two textures from _pic.
    /// </summary>
    public void GetData(group_copy_configDB data)
    {
        mname = data._name;
        name_lbl.text = mname;
        isLevelEnough = Global.mInterClient.mMainCharacter.mLevel >= data._need_level;

        if (isLevelEnough)
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Light);
            lv_lbl.text = Global.GetTip("J_J_I_3") + "\n"
                + Global.GetTotalLevelString(data._need_level, true);
        }
        else
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Dark);
            lv_lbl.text = Global.GetTip("P_F_S_I_D_11783",
                 Global.GetTotalLevelString(data._need_level, true)) + "\n" + Global.GetTip("E_L_I_D_11340");
        }

        isPowerEnough = Global.mInterClient.mMainCharacter.power >= data._recommend_power;
        power_lbl.text = Global.GetTip("J_J_I_4") + data._recommend_power;


        SetBg(bg_tex, icon_tex, data._pic);
    }
    /// <summary>
    /// Same as the jyfb overload, but the picture goes to icon_spr as a sprite name instead of two
    /// textures.
    /// </summary>
    public void GetData(jqfb_configDB data)
    {
        mname = data._name;
        name_lbl.text = mname;
        isLevelEnough = Global.mInterClient.mMainCharacter.mLevel >= data._need_level;

        if (isLevelEnough)
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Light);
            lv_lbl.text = Global.GetTip("J_J_I_3") + "\n"
                + Global.GetTotalLevelString(data._need_level, true);
        }
        else
        {
            lv_lbl.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Dark);
            lv_lbl.text = Global.GetTip("P_F_S_I_D_11783",
                 Global.GetTotalLevelString(data._need_level, true)) + "\n" + Global.GetTip("E_L_I_D_11340");
        }

        isPowerEnough = Global.mInterClient.mMainCharacter.power >= data._recommend_power;
        power_lbl.text = Global.GetTip("J_J_I_4") + data._recommend_power;

        SetBG(icon_spr, data._pic);
    }
    /// <summary>
    /// 设置两个3D图片
    /// </summary>
    /// <param name="bgTex"></param>
    /// <param name="iconTex"></param>
    /// <param name="str"></param>
    private void SetBg(UITexture bgTex, UITexture iconTex, string str)
    {
        // _pic holds "background|icon": "a|b" draws a on the background and b on the icon. Extra
        // parts are ignored, and a single name with no separator sets nothing.
        string[] strArr = str.Split('|');
        if (strArr.Length > 1)
        {
            SetTexture(bgTex, strArr[0]);
            SetTexture(iconTex, strArr[1]);
        }
    }
    /// <summary>
    /// 设置图片
    /// </summary>
    /// <param name="Bg"></param>
    /// <param name="picName"></param>
    private void SetBG(UISprite Bg, string picName)
    {
        // A null or empty name leaves the sprite unchanged.
        if (!string.IsNullOrEmpty(picName))
        {
            Bg.spriteName = picName;
            Bg.MakePixelPerfect();
        }
    }
    void AddUIListeners()
    {
        // Only the background reacts to clicks, and its handler forwards to OnClickItem.
        UIEventListener.Get(bg_go).onClick = BgClick;
    }
    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }
    public void BgClick(GameObject go)
    {
        //发消息出去，让MSG监听这条消息
        OnClickItem();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
#endregion
