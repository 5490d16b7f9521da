/*
 * Drives one bead slot in the dragon lair grid, which is locked by character level, unlocked and
 * empty, or holding a bead. SetLock must be called first: it records the slot position, decides
 * the lock from the required level and clears any item. SetPosItem then fills the slot with a bead
 * and its config, showing attribute text, level, icon and a quality effect. SetCanEquip sets the
 * add button, the hint label and the red-point object from the lock and emptiness state. A click
 * on an empty, unlocked slot opens the selection panel for mPosition, and a click on a filled slot
 * opens the bead tips. Dragging follows the same path as the bag item.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// 龙穴聚宝盆格子
/// </summary>
public class dragonLairItemView : MonoBehaviour
{
    private InterMsg.InterItem mInfo;
    private DragonBallCfgDB DB;
    [HideInInspector]
    public bool isLock = true;
    [HideInInspector]
    public int mPosition;
    #region 前端控件属性
    //龙魂穴
    public UILabel tipLab_lbl;
    public GameObject rP_go;
    public UISprite eff_spr;
    public UITexture icon_tex;
    public GameObject lock_go;
    public UILabel lock_lbl;
    public GameObject bg_go;
    public GameObject info_go;
    public UILabel name_lbl;
    public UILabel lv_lbl;
    public UISprite icon_spr;
    public UISprite kuang_spr;
    public GameObject add_go;
    private bool mIfDoubleClickWait = false;
    private float mDoubleClickTime = 0f;
    private bool mIsDraging = false;
    private bool isCreatSuccEff = true;
    #endregion
    /// <summary>
    /// 初始碎片状态
    /// </summary>
    public void SetCanEquip(bool isShow)
    {
        // The add button shows only when the caller allows it and the slot is unlocked and empty.
        // It must be set before the next line, which reads its activeSelf.
        add_go.SetActive(isShow && !isLock && mInfo == null);
        // The hint label takes the add button's place: it shows for an unlocked, empty slot only
        // when isShow is false.
        SetTipLabelShowState((!add_go.activeSelf) && (!isLock) && (mInfo == null));
        SetRpShowState();
    }

    private void SetRpShowState()
    {
        if (add_go.activeSelf)
        {
            // The dictionary values are copied only to count them; the red point shows while at
            // least one bead exists anywhere.
            List<InterMsg.InterItem> infoList = new List<InterMsg.InterItem>(InterMsg.InterItemDef.GetDragonBeadDic().Values);
            rP_go.SetActive((infoList.Count > 0));
        }
        else
            rP_go.SetActive(false);
    }

    public bool IsHaveBeadInfo()
    {
        return mInfo != null;
    }
    /// <summary>
    /// 拖拽结束
    /// </summary>
    /// <param name="go"></param>
    private void DragEnd(GameObject go)
    {
        if (mInfo == null || mInfo.mTypeID == 0)
        {
            return;
        }
        mIsDraging = false;
        Dictionary<string, object> desc = new Dictionary<string, object>();
        desc.Add("pos", icon_tex.transform.position);
        desc.Add("info", mInfo);
        desc.Add("type", DB._type);
        // The icon goes back under info_go, its parent in this slot, rather than under the slot
        // root.
        icon_tex.transform.parent = info_go.transform;
        icon_tex.transform.localPosition = Vector3.zero;
        GameObjectExpand.AFHideShow(icon_tex.gameObject);
        MsgDispatch.SendMsg("Dragon_DragEnd", desc, true);
    }

    private void DragStar(GameObject go)
    {
        if (mInfo == null || mInfo.mTypeID == 0 || DataLibrary.DragonVienSystemViewData.btnType != (int)DataLibrary.DragonVienSystemViewData.BtnType.JianPan)
        {
            return;
        }
        icon_tex.transform.parent = ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().mDragPanel;
        GameObjectExpand.AFHideShow(icon_tex.gameObject);
        mIsDraging = true;
    }
    /// <summary>
    /// 显示tips
    /// </summary>
    private void ShowTips()
    {
        if (mInfo == null || mInfo.mTypeID == 0)
        {
            // On an empty slot the selection panel opens only when the slot is unlocked; a locked
            // slot ignores the click.
            if (!isLock)
            {
                OpenDragonSelectPanel();
            }
            return;
        }
        UIManager.GetInstance().Open("dragonbeadtips", mInfo);
    }
    private void OpenDragonSelectPanel()
    {
        UIManager.GetInstance().Open("dragonselectpanel", mPosition);
    }
    private void OnClickResolve()
    {
        if (mInfo._DB._quality >= (int)QualityType.Yellow)
        {
            TipParam tp = new TipParam();
            string safetyTip = "";
            if (mInfo._DB._quality == (int)QualityType.Yellow)
            {
                safetyTip = Global.GetTip("S_DH_22");
            }
            else
            {
                safetyTip = Global.GetTip("S_DH_28");
            }
            tp.Text = Global.GetTip("S_R_TIP", safetyTip);
            tp.RCallBack = () =>
            {
                ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().Send_HandleBead((int)DataLibrary.DragonVienSystemViewData.EnumHandleBead.分解, mInfo.mPosition, /*path=*/0);
            };
            MsgDispatch.SendMsg(CommandEnum.ShowNormalTips, tp, false);
        }
        else
        {
            ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().Send_HandleBead((int)DataLibrary.DragonVienSystemViewData.EnumHandleBead.分解, mInfo.mPosition, /*path=*/0);
        }
    }

    private void OnClickUpClick()
    {
        ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().Send_HandleBead((int)DataLibrary.DragonVienSystemViewData.EnumHandleBead.装备, mInfo.mPosition, /*path=*/0);
    }

    //装备龙珠
    private void OnClickEquipBead()
    {
        MsgDispatch.SendMsg("Dragon_EquipBead", mInfo.mPosition, true);
    }
    /// <summary>
    /// ui 单击逻辑
    /// </summary>
    private void DownClick()
    {
        if (mInfo == null || mInfo.mTypeID == 0)
        {
            return;
        }
        ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().Send_HandleBead((int)DataLibrary.DragonVienSystemViewData.EnumHandleBead.拆除, mInfo.mPosition, /*path=*/0);
    }
    public void SetLock(int lv, int position)
    {
        mPosition = position;
        // Locked when the required level is above the main character's level. For example,
        // required 40 at level 35 is locked, and required 40 at level 40 is unlocked.
        isLock = lv > Global.mInterClient.mMainCharacter.mLevel;
        lock_go.SetActive(isLock);
        // The lock label shows the required level followed by tip G_10437.
        lock_lbl.text = StringHelper.BuildString(new object[] { lv, Global.GetTip("G_10437") });
        // The item and config are cleared so the slot reads as empty, as IsHaveBeadInfo shows,
        // until SetPosItem fills it.
        info_go.SetActive(false);
        DB = null;
        mInfo = null;
    }
    private void SetIconName(int id)
    {
        // The icon object's name caches the loaded icon ID. The name is set only in the load-done
        // callback, so a repeat call before loading finishes still loads again.
        if (icon_tex.name == id.ToString())
        {
            return;
        }
        UITextureManager.Instance.ClearTexture(icon_tex);
        UITextureParam para = new UITextureParam(icon_tex.gameObject);
        para.texturePath = AssetsManager.data_GoodIconPath + id.ToString();
        para.texture = icon_tex;
        para.isMakePixelPerfect = true;
        para.loadDoneAction = (Texture texture, UITextureParam p) =>
        {
            icon_tex.name = id.ToString();
        };
        UITextureManager.Instance.LoadTexture(para, true);
    }
    private void SetEff(int _quailty)
    {
        // isCreatSuccEff is false while an effect load is in progress, so overlapping calls
        // return. It goes back to true in the load callback, or at once when the current effect
        // already matches.
        if (isCreatSuccEff == false)
        {
            return;
        }
        isCreatSuccEff = false;
        // Quality is shifted down by 2 to pick the effect variant: quality 5 gives index 3, which
        // is appended to the effect base name.
        int quailty = _quailty - 2;
        if (eff_spr.transform.childCount > 0 && eff_spr.transform.GetChild(0).name == quailty.ToString())
        {
            isCreatSuccEff = true;
            return;
        }
        NGUITools.DestroyChildren(eff_spr.transform);
        Global.LoadEffect(StringHelper.BuildString(new object[] { "yanglong_longhunzhuyixiangqian_effect", quailty }), eff_spr, (GameObject go) =>
        {
            // The loaded effect is named after its index so that a later call can see it is
            // already present and skip reloading.
            go.name = quailty.ToString();
            isCreatSuccEff = true;
        }, true);
        eff_spr.gameObject.SetActive(true);
    }
    public void SetPosItem(InterMsg.InterItem info, DragonBallCfgDB _DB)
    {
        DB = _DB;
        info_go.SetActive(true);
        // Only qualities above 2 get an effect. It is rebuilt only when the slot was empty or the
        // quality differs from the previous bead; otherwise the effect object is hidden.
        if (info._DB._quality > 2)
        {
            if (mInfo != null)
            {
                if (mInfo._DB._quality != info._DB._quality)
                {
                    SetEff(info._DB._quality);
                }
            }
            else
            {
                SetEff(info._DB._quality);
            }
        }
        else
        {
            GameObjectExpand.AFHide(eff_spr.gameObject);
        }
        // mInfo is replaced only after the comparison above, which needs the previous bead's
        // quality.
        mInfo = info;
        if (DB != null)
        {
            // _attributes is read as "type;value", and only the first pair is used: "3;150" gives
            // type 3 and value 150. A part that is not numeric makes Convert.ToInt32 throw, and a
            // string with no ';' makes index 1 out of range.
            string[] _tmpStr = DB._attributes.Split(';');
            int atriType = System.Convert.ToInt32(_tmpStr[0]);
            int atriValue = System.Convert.ToInt32(_tmpStr[1]);
            string str = Global.GetDBAttriTypeName(atriType, false);
            string value_str = Global.GetAttributeNum(atriType, atriValue, false, 2);
            // The label shows the attribute name, a plus sign and the formatted value. When DB is
            // null it keeps its previous text.
            name_lbl.text = StringHelper.BuildString(new object[] { str, "+", value_str });
        }

        lv_lbl.text = StringHelper.BuildString(new object[] { info.mLevel, Global.GetTip("G_10437") });

        SetIconName(info._DB._icon_id);
    }
    private void SetTipLabelShowState(bool showState = false)
    {
        tipLab_lbl.gameObject.SetActive(showState);
    }
    #region UI监听

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
        // The add button has its own handler, which opens the selection panel directly without the
        // lock check that ShowTips performs.
        UIEventListener.Get(add_go).onClick = AddClick;
    }
    #endregion

    #region MsgCenter监听
    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {

    }
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region UI事件处理

    /// <summary>
    /// 龙魂穴ui的点击
    /// </summary>
    /// <param name="go"></param>
    public void BgClick(GameObject go)
    {
        ShowTips();
    }
    /// <summary>
    /// 龙魂碎片的加号点击
    /// </summary>
    /// <param name="go"></param>
    public void AddClick(GameObject go)
    {
        // Plays the UI sound, then opens the selection panel for this slot's position.
        PlaySound();
        OpenDragonSelectPanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion 
}
