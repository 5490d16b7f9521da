/*
 * Shows one dragon bead from the shared bag list in a reusable scroll item and handles the
 * player's actions on it. DataConfig takes an index, fetches that item from
 * DragonVienSystemViewData.bagList and hands it to SetInfo, which stores it in mInfo and looks up
 * its DragonBallCfgDB config. SetInfo must run first, because the drag, tips and bead handlers all
 * read mInfo, and drag end also reads DB. A click on the background opens the tips window.
 * Dragging moves the icon onto the shared drag panel and, on release, broadcasts the drop so
 * another view can resolve it.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// 龙魂背包格item
/// </summary>
public class dragonBagItemView : NGUIScrollItemBase
{
    private int mType;
    private DataLibrary.DragonVienSystemViewData viewData;
    #region 前端控件属性
    //龙魂背包格子
    public UITexture icon_tex;
    public UILabel lv_lbl;
    public UILabel name_lbl;
    public UISprite icon_spr;
    public GameObject bg_go;
    #endregion
    #region 生命周期

    private bool mIfDoubleClickWait = false;
    private float mDoubleClickTime = 0f;
    private bool mIsDraging = false;
    private bool mFirstInit = true;
    //ui单独持有的数据容器
    private InterMsg.InterItem mInfo;
    private DragonBallCfgDB DB;
    #endregion

    #region 类方法
    public override void DataConfig(int index)
    {
        SetInfo(ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().bagList[index]);
    }
    /// <summary>
    /// 控件赋值
    /// </summary>
    /// <param name="info"></param>
    private void SetInfo(InterMsg.InterItem info)
    {
        mInfo = info;

        // The config key packs type and level into one number: type 12 at level 3 gives 12 * 1000
        // + 3 = 12003. Keys stay distinct only while the level is below 1000.
        int _Id = mInfo.mTypeID * 1000 + mInfo.mLevel;
        DB = JsonDB.Get_DragonBallCfgDB(_Id);
        // The quality colour and the display name come from the item's own _DB, not from the
        // DragonBallCfgDB fetched just above.
        name_lbl.text = StringHelper.BuildString(new object[] { EquipUtil.GetEffectLabelColor(info._DB._quality), info._DB._name });

        // The level number is followed by the tip text G_10437.
        lv_lbl.text = StringHelper.BuildString(new object[] { info.mLevel, Global.GetTip("G_10437") });
        SetIconName();
    }
    private void SetIconName()
    {
        // The widget's current texture is cleared before each load, because the same item is
        // rebound to other indices.
        UITextureManager.Instance.ClearTexture(icon_tex);
        UITextureParam para = new UITextureParam(icon_tex.gameObject);
        para.texturePath = AssetsManager.data_GoodIconPath + mInfo._DB._icon_id.ToString();
        para.texture = icon_tex;
        para.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(para, true);
    }
    private void DragEnd(GameObject go)
    {
        // A null item or a type ID of 0 is treated as an empty slot, so nothing is sent.
        if (mInfo == null || mInfo.mTypeID == 0)
        {
            return;
        }
        mIsDraging = false;
        Dictionary<string, object> desc = new Dictionary<string, object>();
        // The world position is read while the icon is still on the drag panel, before the next
        // lines move it back under this item and zero it.
        desc.Add("pos", icon_tex.transform.position);
        desc.Add("info", mInfo);
        desc.Add("type", DB._type);
        icon_tex.transform.parent = transform;
        icon_tex.transform.localPosition = Vector3.zero;
        GameObjectExpand.AFHideShow(icon_tex.gameObject);
        MsgDispatch.SendMsg("Dragon_DragEnd", desc, true);
    }
    private void DragStar(GameObject go)
    {
        // Dragging starts only for a filled slot, and only while the static btnType equals
        // BtnType.JianPan.
        if (mInfo == null || mInfo.mTypeID == 0 || DataLibrary.DragonVienSystemViewData.btnType != (int)DataLibrary.DragonVienSystemViewData.BtnType.JianPan)
        {
            return;
        }
        // The icon is reparented to the shared drag panel so it can move outside this item's
        // bounds; DragEnd puts it back.
        icon_tex.transform.parent = ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().mDragPanel;
        GameObjectExpand.AFHideShow(icon_tex.gameObject);
        mIsDraging = true;
    }
    /// <summary>
    /// 显示tips
    /// </summary>
    private void ShowTips()
    {
        // Tips open only for a filled slot; clicking an empty one does nothing.
        if (mInfo == null || mInfo.mTypeID == 0)
        {
            return;
        }
        UIManager.GetInstance().Open("dragonbeadtips", mInfo);
    }
    #endregion

    #region UI监听

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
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
    /// 背包ui item 的点击处理
    /// </summary>
    /// <param name="go"></param>
    public void BgClick(GameObject go)
    {
        ShowTips();
    }
    private void OnClickResolve()
    {
        // Yellow or higher quality asks for confirmation first, with S_DH_22 for exactly Yellow
        // and S_DH_28 above it. Lower qualities send EnumHandleBead.分解 at once.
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
            // The callback reads the mInfo field when the player confirms, not when the prompt is
            // built, so rebinding the item in between changes which position is sent.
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
        // Only the bag position is broadcast here, and no request is sent; the handling is left to
        // whatever listens for Dragon_EquipBead.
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
        // Sends EnumHandleBead.拆除 for this item's position, with path 0.
        ModelManager.Instance.Get<DataLibrary.DragonVienSystemViewData>().Send_HandleBead((int)DataLibrary.DragonVienSystemViewData.EnumHandleBead.拆除, mInfo.mPosition, /*path=*/0);
    }

    public void PlaySound()
    {
		Global.OpenCloseSound();
    }
    #endregion
}
