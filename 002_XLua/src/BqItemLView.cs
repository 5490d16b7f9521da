/*
 * Shows one treasure entry in a left-hand list: each instance binds to a BqItemData through
 * InitShow or RefreshSortShow, then draws quality background, level, icon, star, battle and
 * ownership state, and red point from that data plus tables fetched from the shared
 * BaoQiPanelLogic. All instances subscribe in Awake to the same broadcast messages, and each
 * handler filters by the instance's own id, so one broadcast selects or redraws just the matching
 * entry. Clicking the entry broadcasts its id to every entry. Item-count changes re-check whether
 * the fusion materials are all in the bag to light the red point.
 */
using UnityEngine;
using LogicLibrary;
using UnityEngine.EventSystems;
using AllaNor;
using InterMsg;

/// <summary>
/// 宝器左侧项
/// </summary>
public class BqItemLView : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 红点显示
    /// </summary>
    public UISprite redPoint_spr;

    /// <summary>
    /// 提示说明文本
    /// </summary>
    public UILabel labTip_lbl;

    /// <summary>
    /// 图标大小
    /// </summary>
    public Transform bqItem_tf;

    /// <summary>
    /// 图标背景
    /// </summary>
    public UISprite bqLeftItemBg_spr;

    /// <summary>
    /// 图标
    /// </summary>
    public UISprite bqLeftItemIcon_spr;

    /// <summary>
    /// 图标
    /// </summary>
    public UITexture bqLeftItemIcon_tex;

    /// <summary>
    /// 战斗状态图
    /// </summary>
    public UISprite zhanIcon_spr;

    /// <summary>
    /// 等级背景
    /// </summary>
    public UISprite lvBg_spr;

    /// <summary>
    /// 选中显示
    /// </summary>
    public UISprite select_spr;

    /// <summary>
    /// 等级文本
    /// </summary>
    public UILabel lv_lbl;

    /// <summary>
    /// 拥有标识
    /// </summary>
    public GameObject haveTip_go;

    /// <summary>
    /// 星级层级图标
    /// </summary>
    public UISprite xingIcon_spr;

    /// <summary>
    /// 星级阶级文本
    /// </summary>
    public UILabel xinNum_lbl;

    /// <summary>
    /// 武器名称
    /// </summary>
    public UILabel weaponsName_lbl;

    /// <summary>
    /// 空间寄存
    /// </summary>
    public UIDragScrollView dragSv;

    /// <summary>
    /// 宝器面板逻辑
    /// </summary>
    private BaoQiPanelLogic panelLogic;

    /// <summary>
    /// 所在的页签面板类型
    /// </summary>
    public BqPanelType curPanelType;

    /// <summary>
    /// 道具Id
    /// </summary>
    private int selfId;

    /// <summary>
    /// 是否拥有
    /// </summary>
    private bool haveIs;

    /// <summary>
    /// 数据
    /// </summary>
    private BqItemData selfData;

    /// <summary>
    /// 存贮当前图标名称
    /// </summary>
    private string selfIconName;

    /// <summary>
    /// 刷新道具选择状态
    /// </summary>
    public const string refreshItemSelectState = @"Bp_RefreshItemState";

    /// <summary>
    /// 刷新道具显示
    /// </summary>
    public const string refreshItemShow = @"Bp_RefreshItemShow";

    /// <summary>
    /// 数据访问
    /// </summary>
    public BqItemData GetBqItemData
    {
        // Null until InitShow or RefreshSortShow has bound data; NotifyItemChange checks for that
        // before using it.
        get
        {
            return selfData;
        }
    }

    /// <summary>
    /// 添加UI事件侦听
    /// </summary>
    void AddUIListeners()
    {
        // The click handler sits on the drag-scroll object, so the same object both scrolls the
        // list and selects this entry.
        UIEventListener.Get(dragSv.gameObject).onClick = OnClickBg;
    }

    /// <summary>
    /// 添加事件侦听
    /// </summary>
    void AddListeners()
    {
        // These message names are shared by every entry instance, so one send reaches all of them;
        // RemoveListeners must pass the same method groups to unsubscribe in OnDestroy.
        MsgDispatch.AddListener(refreshItemSelectState, RefreshItemClickState);
        MsgDispatch.AddListener(refreshItemShow, RefreshShow);
        // 添加物品数量变化侦听
        MsgDispatch.AddListener(1000003, NotifyItemChange);
    }

    /// <summary>
    /// 移除事件侦听
    /// </summary>
    void RemoveListeners()
    {

        // Mirrors AddListeners one for one so a destroyed entry no longer receives broadcasts.
        MsgDispatch.RemoveListener(refreshItemSelectState, RefreshItemClickState);
        MsgDispatch.RemoveListener(refreshItemShow, RefreshShow);
        // 移除物品数量变化侦听
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
    }

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        // Listeners are registered here, before any InitShow, so a message arriving before data is
        // bound meets a null selfData or a selfId of 0.
        AddUIListeners();
        AddListeners();
    }

    /// <summary>
    /// OnDestroy
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 刷新道具显示
    /// </summary>
    private void NotifyItemChange(object param)
    {
        // 合成宝器
        if (true)
        {
            if (this.GetBqItemData == null)
                return;
            // Looks up the fusion record for this entry's id; without one there is no material
            // list and the red point is left unchanged.
            TreasureWareFusionDB fusionItem = GetPanelLogic().GetTreasureWareFusionDB(this.GetBqItemData.nId);
            if (fusionItem == null)
                return;
            // The consume string holds entries split by '|', each "itemId;count" split by ';'. For
            // "101;2|102;5" with 3 of item 101 and 4 of item 102 in the bag, the second entry
            // falls short, the loop breaks and the red point is not shown.
            string[] str = fusionItem._consumeId.Split('|');

            if (true)
            {
                bool isAllItemShow = true;

                for (int i = 0; i < str.Length; i++)
                {
                    string[] pStr = str[i].Split(';');

                    int itemId;
                    int itemNum;
                    // An entry whose id or count does not parse is skipped and so counts as
                    // satisfied.
                    if (int.TryParse(pStr[0], out itemId) && int.TryParse(pStr[1], out itemNum))
                    {
                        InterMsg.InterItemDef.GetItemNum(itemId);
                        if (InterMsg.InterItemDef.GetItemNumInBag(itemId) < itemNum)
                        {
                            isAllItemShow = false;
                            break;
                        }
                    }
                }

                // This path only shows the red point; hiding it happens only in
                // SettingRpShowState.
                if (isAllItemShow)
                {
                    GameObjectExpand.AFShow(redPoint_spr.gameObject);
                    Global.SetGrey(redPoint_spr, false);
                }
            }
        }
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="panelType">显示类型</param>
    /// <param name="uIScroll">滚动视图</param>
    public void InitShow(BqPanelType panelType, UIScrollView uIScroll, int bqItemId = 0)
    {
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="panelType">显示类型</param>
    /// <param name="uIScroll">滚动视图</param>
    /// <param name="dataItem">显示数据</param>
    public void InitShow(BqPanelType panelType, UIScrollView uIScroll, BqItemData dataItem = null)
    {
        // selfData must be set before RefreshShow, because RefreshShow only redraws when the
        // passed data's nId equals selfData.nId, which here is always true.
        curPanelType = panelType;
        dragSv.scrollView = uIScroll;

        selfData = dataItem;
        selfId = dataItem.nId;
        labTip_lbl.text = "";
        weaponsName_lbl.text = "";

        // With no fusion record the name label stays empty.
        TreasureWareFusionDB tempBqFusionItem = GetPanelLogic().GetTreasureWareFusionDB(selfId);
        if (tempBqFusionItem != null)
            weaponsName_lbl.text = tempBqFusionItem._baoqi_name;

        RefreshShow(selfData);
    }

    /// <summary>
    /// 显示道具
    /// </summary>
    void ShowItem()
    {
        // Builds the star table key as id times 100 plus star, so id 12 at star 3 gives 1203; keys
        // stay distinct while nStar is below 100.
        int stage = selfData.nId * 100 + selfData.dataItem.nStar;
        TreasureWareStarDB bqStarItem = GetPanelLogic().GetTreasureWareStarDB(stage);
        bqLeftItemBg_spr.spriteName = EquipUtil.GetQualityBgSprName(bqStarItem._quality);
        lv_lbl.text = Global.GetTip("BaoQiPanel_Tip_2", selfData.dataItem.nLevel);

        int bqId = selfData.nId;
        // The fusion record is read without a null check here; when these steps run inside
        // RefreshShow or RefreshSortShow, an exception ends the rest of that refresh silently
        // through their catch blocks.
        string nameIcon = GetPanelLogic().GetTreasureWareFusionDB(bqId)._baoqi_icon;
        LoadIconShow(nameIcon, bqLeftItemIcon_spr, bqLeftItemIcon_tex);
    }

    /// <summary>
    /// 加载图标显示
    /// </summary>
    /// <param name="nameIcon">图标名称</param>
    /// <param name="spriteIcon">图标插件显示</param>
    /// <param name="texIcon">图标贴图显示</param>
    void LoadIconShow(string nameIcon, UISprite spriteIcon, UITexture texIcon = null)
    {
        // Prefers a sprite from the icon's atlas and hides the texture; otherwise falls back to
        // loading a texture by name and hides the sprite.
        if (spriteIcon.atlas != null && spriteIcon.atlas.GetSprite(nameIcon) != null)
        {
            spriteIcon.spriteName = nameIcon;
            GameObjectExpand.AFShow(spriteIcon.gameObject);
            if (texIcon != null)
            {
                GameObjectExpand.AFHide(texIcon.gameObject);
            }
        }
        else
        {
            if (texIcon != null)
            {
                // selfIconName remembers the last texture requested, so redrawing the same entry
                // does not start another load of the same texture.
                if (selfIconName != nameIcon)
                {
                    selfIconName = nameIcon;
                    UITextureParam textureParam = new UITextureParam(texIcon.gameObject);
                    textureParam.texturePath = AssetsManager.data_GoodIconPath + nameIcon;
                    textureParam.texture = texIcon;
                    UITextureManager.Instance.LoadTexture(textureParam, true);
                }
                GameObjectExpand.AFShow(texIcon.gameObject);
            }

            spriteIcon.spriteName = "";
            GameObjectExpand.AFHide(spriteIcon.gameObject);
        }
    }

    /// <summary>
    /// 设置是否解锁状态
    /// </summary>
    /// <param name="HaveIs">是否拥有</param>
    void SettingUnLockState(bool HaveIs = false)
    {
        if (!HaveIs)
        {
            GameObjectExpand.AFHide(lvBg_spr.gameObject);
            GameObjectExpand.AFHide(haveTip_go);
            labTip_lbl.text = Global.GetTip("BaoQiPanel_NoneHave"); ;

            // Greys the whole entry first, then un-greys the name and selection sprites so they
            // keep their normal colours; reversing the order would grey them too.
            Global.SetGreyRecursively(gameObject, true);

            Global.SetGrey(weaponsName_lbl, false);
            Global.SetGrey(select_spr, false);
        }
        else
        {
            GameObjectExpand.AFShow(lvBg_spr.gameObject);
            // Clears any grey left from an earlier unowned state, since entries are reused by
            // RefreshSortShow.
            Global.SetGreyRecursively(gameObject, false);
            if (curPanelType == BqPanelType.BaoQi_Base)
            {
                labTip_lbl.text = "";
                GameObjectExpand.AFShow(haveTip_go);
            }
            else if (curPanelType == BqPanelType.BaoQi_UpLevel)
            {
                labTip_lbl.text = "";
                GameObjectExpand.AFShow(haveTip_go);
            }
            else if (curPanelType == BqPanelType.BaoQi_UpStar)
            {
                labTip_lbl.text = "";
                GameObjectExpand.AFShow(haveTip_go);
            }
            else if (curPanelType == BqPanelType.BaoQi_FuLing)
            {
                labTip_lbl.text = "";
                GameObjectExpand.AFShow(haveTip_go);
            }
            else if (curPanelType == BqPanelType.BaoQi_Synthetic)
            {
                // On the synthesis tab an owned entry shows its count in the tip label instead of
                // the owned marker.
                GameObjectExpand.AFHide(haveTip_go);
                labTip_lbl.text = Global.GetTip("BaoQiPanel_Tip_7", selfData.dataItem.nNum);
            }
            else
            {
                labTip_lbl.text = "";
            }
        }
    }

    /// <summary>
    /// 设置红点显示状态
    /// </summary>
    void SettingRpShowState()
    {
        // Red point state comes from the panel logic; SetGrey false is needed because
        // SettingUnLockState may have just greyed the whole entry recursively.
        if (GetPanelLogic().GetBqItemRpShowState(selfData))
        {
            LoggerHelper.Debug("宝器系统==选择页签按钮Id-->" + GetPanelLogic().GetCurSelectBtnId.ToString());

            GameObjectExpand.AFShow(redPoint_spr.gameObject);
            Global.SetGrey(redPoint_spr, false);
        }
        else
        {
            GameObjectExpand.AFHide(redPoint_spr.gameObject);
        }
    }

    /// <summary>
    /// 刷新选择道具状态
    /// </summary>
    void RefreshItemClickState(object param = null)
    {
        try
        {
            int bqId;
            // Every entry receives the selected id; each shows its selection sprite only when the
            // id matches its own, so exactly the matching entry ends up highlighted. A null param
            // throws at ToString and is swallowed by the catch.
            if (int.TryParse(param.ToString(), out bqId))
            {
                select_spr.gameObject.SetActive(selfId == bqId);
                if (selfId == bqId)
                {
                    // Only the newly selected entry asks for the detail area to show its data.
                    MsgDispatch.SendMsg("BqRefreshItemInfoShow", selfId);
                }
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// 刷新星星显示
    /// </summary>
    void RefreshXingXingShow()
    {
        int percent = GetPanelLogic().GetStarShowNum(selfData.dataItem.nStar);
        // The star sprite name and the star count label are both derived from nStar.
        string spriteNamed = GetPanelLogic().GetStarIconLevelName(selfData.dataItem.nStar, true);
        xingIcon_spr.spriteName = spriteNamed;
        xinNum_lbl.text = "" + selfData.dataItem.nStar;
    }

    /// <summary>
    /// 点击背景
    /// </summary>
    /// <param name="obj">点击对象</param>
    void OnClickBg(GameObject obj)
    {
        // Clicking the already selected entry does nothing; otherwise the id goes to all entries
        // through refreshItemSelectState and a "Bp_StopCo" message is sent with a third argument
        // of true.
        if (GetPanelLogic().GetCurSelectItemId != this.selfId)
        {
            MsgDispatch.SendMsg(refreshItemSelectState, selfId);
            MsgDispatch.SendMsg("Bp_StopCo", null, true);
        }
    }

    /// <summary>
    /// 刷新显示
    /// </summary>
    public void RefreshShow(object param = null)
    {
        try
        {
            // The broadcast carries a BqItemData; a wrong type or an entry with no bound data
            // throws and the empty catch leaves the display as it was.
            BqItemData tmpSelfData = (BqItemData)param;

            // Only the entry whose id matches redraws, so one refreshItemShow broadcast updates a
            // single entry.
            if (selfData.nId == tmpSelfData.nId)
            {
                selfData = tmpSelfData;

                // activeIs above zero means owned; it drives greying and tip text in
                // SettingUnLockState.
                haveIs = selfData.activeIs > 0 ? true : false;
                ShowItem();
                // SettingUnLockState runs before the battle icon and red point steps so their
                // SetGrey false calls override its recursive greying.
                SettingUnLockState(haveIs);

                RefreshXingXingShow();

                // nWear of zero or less hides the battle icon; a positive value shows it and
                // removes grey inherited from an unowned state.
                if (selfData.dataItem.nWear <= 0)
                {
                    GameObjectExpand.AFHide(zhanIcon_spr.gameObject);
                }
                else
                {
                    GameObjectExpand.AFShow(zhanIcon_spr.gameObject);
                    Global.SetGrey(zhanIcon_spr, false);
                }

                SettingRpShowState();
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// 刷新排序显示
    /// </summary>
    public void RefreshSortShow(BqPanelType panelType, BqItemData dataItem = null)
    {
        try
        {
            // Unlike RefreshShow, this rebinds the entry to any data without an id check, letting
            // a reused entry take another item after sorting; the scroll view from InitShow is
            // kept.
            curPanelType = panelType;
            selfData = dataItem;
            selfId = dataItem.nId;
            labTip_lbl.text = "";
            weaponsName_lbl.text = "";

            TreasureWareFusionDB tempBqFusionItem = GetPanelLogic().GetTreasureWareFusionDB(selfId);
            if (tempBqFusionItem != null)
                weaponsName_lbl.text = tempBqFusionItem._baoqi_name;
            else
                GetPanelLogic().MyDebugLog("获取不到合成数据==" + selfId);

            haveIs = selfData.activeIs > 0 ? true : false;
            ShowItem();
            SettingUnLockState(haveIs);

            RefreshXingXingShow();

            if (selfData.dataItem.nWear <= 0)
            {
                GameObjectExpand.AFHide(zhanIcon_spr.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(zhanIcon_spr.gameObject);
                Global.SetGrey(zhanIcon_spr, false);
            }

            SettingRpShowState();
        }
        catch
        {

        }
    }

    /// <summary>
    /// 获取面板逻辑
    /// </summary>
    BaoQiPanelLogic GetPanelLogic()
    {
        // Fetched lazily from ModelManager on first use and cached for the rest of this entry's
        // life.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BaoQiPanelLogic>();
        }

        return panelLogic;
    }

    /// <summary>
    /// 显示道具tip
    /// </summary>
    void ShowItemTips()
    {
        Global.ShowItemTips(0);
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound() // 公共
    {
        Global.OpenCloseSound();
    }
}
