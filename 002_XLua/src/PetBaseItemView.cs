/*
 * Shows one pet in a list. SetInfo takes a UtilPetParam and keeps its db and info. It looks up the
 * current star record by a key built from id and star count, and reads the upgrade item id and
 * count from the next star record. SetUI then fills the name, quality sprites, star text, level,
 * battle marker, grey state and icon. A background click sends this component in two messages, so
 * receivers can read it through GetDB, GetInfo and GetParam. The red-point flags are only stored
 * here.
 */
using UnityEngine;
using XLua;

/// <summary>
/// Path : UI/View/Pet/PetBaseItemView
/// 出身 - 列表项
/// </summary>
[Hotfix(IsCommon = "both")]
public class PetBaseItemView : MonoBehaviour
{
    #region 外部参数

    [HideInInspector]
    public int myKey;//用来判断红点

    [HideInInspector]
    public bool isCanStarUp;//升阶红点
    [HideInInspector]
    public bool isCanLvUp;//等级红点
    [HideInInspector]
    public bool isCanWash;//洗练红点

    public housePet_starDB nowDb;//现在的db
    /// <summary>
    /// nextDb, itemId and need are assigned only when the current record has a positive _next_star
    /// and that lookup succeeds. Otherwise they keep the values from an earlier SetInfo on this
    /// component, or their defaults.
    /// </summary>
    public housePet_starDB nextDb;//下一个db

    [HideInInspector]
    public int itemId;
    [HideInInspector]
    public int need;

    housePet_baseDB DB;
    HousePet.HousePetInfo Info;
    UtilPetParam param;
    #endregion

    #region 锚点

    public GameObject ui_go;

    public UISprite qualityBg_spr;
    public UITexture icon_tex;

    public Transform star_tf;

    public GameObject bg_go;//图标背景
    public GameObject state_go;//状态
    public GameObject redPoint_go;//红点
    public UISprite quality_spr;
    public Transform item_tf;
    public UILabel lv_lbl;
    public UILabel starNum_lbl;
    public UILabel name_lbl;

    #endregion
    /// <summary>
    /// 外部设置红点
    /// </summary>
    /// <param name="isShow"></param>
    ///
    [HideInInspector]
    public void SetRp(bool isShow)
    {
        redPoint_go.SetActive(isShow);
    }

    [HideInInspector]
    public void SetRpState(bool lvUp,bool starUp,bool wash)
    {
        isCanLvUp = lvUp;
        isCanStarUp = starUp;
        isCanWash = wash;
    }

    int GetKey()
    {
        // Example: id 12 and starNum 3 give 12003. The key stays unique only while starNum is
        // below 1000.
        int index = param.id * 1000 + param.starNum;
        return index;
    }
    #region 内部方法

    /// <summary>
    /// 刷新UI
    /// </summary>
    void SetUI()
    {
        name_lbl.text = EquipUtil.GetEffectLabelColor(DB._quality) + DB._name;
        quality_spr.spriteName = Global.GetPetQuality(DB._quality);
        EquipUtil.SetItemQua(qualityBg_spr, DB._quality);

        SetStar();

        lv_lbl.text = Info.level.ToString();

        // Pets with id 0 or less are drawn grey across the whole ui_go tree.
        Global.SetGreyRecursively(ui_go, Info.id <= 0);
        state_go.SetActive(Info.battle == 1);

        SetIcon(DB._h_id);

        // Only turns the red point on; SetUI never hides it, so clearing it needs SetRp(false).
        if (param.IsActive > 0)
            GameObjectExpand.AFShow(redPoint_go);
    }

    void SetIcon(string name)
    {
        // Skips the load when the texture object's name already contains the icon name. The name
        // is overwritten next so that a later call can compare against it. Because the check uses
        // Contains, an icon name that is a substring of the current one is also skipped.
        if (icon_tex.name.Contains(name))
            return;

        icon_tex.name = name;
        UITextureParam uiTexturePar = new UITextureParam(icon_tex.gameObject);
        uiTexturePar.texturePath = AssetsManager.data_GoodIconPath + name;
        uiTexturePar.texture = icon_tex;
        UITextureManager.Instance.LoadTexture(uiTexturePar);
    }

    void SetStar()
    {
        string num = "";
        if (param.info.id == 0)
        {
            num = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("PET_N1"), UtilUIColor.Red);
        }
        else
        {
            num = ColorFormatHelper.GetHexColorByQuality(DB._quality)
                + Global.GetTip("Pet_star", Info.star);
        }
        starNum_lbl.text = num;
    }

    #endregion

    #region 核心流程

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    #region 内部接口
    void AddUIListeners()
    {
        // Plain assignment, so this replaces any click handler already set on bg_go.
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {
    }
    #endregion

    #region 外部接口

    public housePet_baseDB GetDB()
    {
        return DB;
    }

    public HousePet.HousePetInfo GetInfo()
    {
        return Info;
    }

    public UtilPetParam GetParam()
    {
        return param;
    }

    void SetInfo(housePet_baseDB db)
    {
        DB = db;
    }

    void SetInfo(HousePet.HousePetInfo info)
    {
        Info = info;
    }

    /// <summary>
    /// 总入口
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(UtilPetParam info)
    {
        param = info;
        SetInfo(param.db);
        // When param.info is null, only DB is replaced and nothing is redrawn, so the previous
        // Info and UI stay in place.
        if (param.info != null)
        {
            SetInfo(param.info);

            myKey = GetKey();

            nowDb = JsonDB.Get_housePet_starDB(myKey);
            if (nowDb != null && nowDb._next_star > 0)
            {
                nextDb = JsonDB.Get_housePet_starDB(nowDb._next_star);
                if (nextDb != null)
                {
                    // _upgrade_cost is read as "item;count". temp[0] gives itemId and temp[1]
                    // gives need, and int.Parse throws on text that is not a number.
                    string[] temp = nextDb._upgrade_cost.Split(';');
                    itemId = int.Parse(temp[0]);
                    need = int.Parse(temp[1]);
                }
            }       

            SetUI();
        }
    }

    public void BgClick(GameObject go)
    {
        PlaySound();
        //预览 仓库 选中图标
        //可能选中的是不存在的宠物 此时信息为空
        AllaNor.MsgDispatch.SendMsg("Pet_SelectItem", this);
        // Selection is sent before the panel refresh, and both messages carry this component as
        // payload.
        AllaNor.MsgDispatch.SendMsg("Pet_RefreshPanel", this);
    }
    #endregion
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
