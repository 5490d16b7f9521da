/*
 * Renders one scroll-list cell of the spirit-refining panel. DataConfig picks the entry at its
 * index from the panel logic's item dictionary and hands it to InitShow. InitShow stores the
 * entry, its item message, the right-button flag and an optional click callback, then draws the
 * item icon and the star and gua display. A click on the item background either opens the tip
 * panel with the stored entry or runs the stored callback instead.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class ShenBingPracticeSpiritRItemView : NGUIScrollItemBase
{
    public UISprite numIcon_spr;

    // 卦数量
    public UILabel guaNum_lbl;

    public UISprite guaIcon_spr;

    // 星星节点
    public UIGrid xingX_grid;

    // 横条
    public UISprite bg_spr;

    public Transform rItem_tf;

    public int starNum = 0;

    public int pos = 0;

    public const string xingXingName_1 = "img_lianling_xing1";

    public const string xingXingAtlas_1 = "YMFYL_Atlas1";

    public const string xingXingName_2 = "img_xing1";

    public const string xingXingAtlas_2 = "YMFYL_Atlas1";

    // 显示的位置
    public int mPosition = 0;
    private ShenBingPracticeSpiritPanelLogic panelLogic = null;
    /// <summary>
    /// Fetches the panel logic from ModelManager the first time it is read and keeps it in
    /// panelLogic, so later reads skip the lookup once a non-null value has been found.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (this.panelLogic == null)
            {
                this.panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }
            return this.panelLogic;
        }
    }

    // nowData
    private ShenBingLianLingItemData selfItemData = null;
    public ShenBingLianLingItemData GetSelfItemData
    {
        get
        {
            return selfItemData;
        }
        set
        {
            selfItemData = value;
        }
    }

    // 当前item 包含数据
    private InterMsg.InterItem selfInterItem = null;
    public InterMsg.InterItem GetInterItem
    {
        get
        {
            return selfInterItem;
        }
        set
        {
            selfInterItem = value;
        }
    }

    // 显示信息
    private bool showIsRightBtn;

    private System.Action selfClickEvent = null;

    #region
    void AddUIListeners()
    {
    }
    void AddListeners()
    {
    }
    void RemoveListeners()
    {
    }
    void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    public int Index = 0;

    //数据配置
    public override void DataConfig(int index)
    {
        Index = index;
        Dictionary<int, ShenBingLianLingItemData> itemData_dic = GetPanelLogic.GetLianLingItemDataDic();
        if (itemData_dic != null)
        {
            // The dictionary values are copied into a list so that the cell index can pick an
            // entry by position; the index must be below the dictionary's count, or the list
            // indexer throws.
            List<ShenBingLianLingItemData> itemData_list = new List<ShenBingLianLingItemData>(itemData_dic.Values);
            InitShow(itemData_list[Index]);
        }
    }

    // 初始化刷新
    public void InitShow(ShenBingLianLingItemData data = null, bool showRightBtn = true, System.Action clickEvent = null)
    {
        this.GetSelfItemData = data;
        // data is read here without a null check, so callers must pass an entry even though the
        // parameter defaults to null.
        this.selfInterItem = data.dataItem;
        this.showIsRightBtn = showRightBtn;
        this.selfClickEvent = clickEvent;
        this.mPosition = selfInterItem.mPosition;
        // ShowItem reads selfInterItem and ShowXingXingInfo reads selfItemData, so both calls must
        // come after the fields above are set.
        ShowItem();
        ShowXingXingInfo();
    }

    void ShowItem()
    {
        int _typeId = this.GetInterItem.mTypeID;
        int hasNum = InterMsg.InterItemDef.GetItemNum(_typeId);
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = this.rItem_tf;
        itemParam.mTypeID = _typeId;
        itemParam.mZipNum = 0;
        //只是显示
        itemParam.BgClick = new UtilItemParam.OnClickBg(ItemBgOnClick);
        // A child already under rItem_tf is reused: it is refilled with the new parameters and
        // reshown if it was hidden. Otherwise a BUILDPUBLICITEM message is sent with the
        // parameters, naming rItem_tf as the parent.
        if (rItem_tf.childCount > 0)
        {
            GameObject go = rItem_tf.transform.GetChild(0).gameObject;
            if (go != null)
            {
                go.GetComponent<PubItemView>().Create(itemParam);
                if (go.activeSelf == false)
                {
                    go.AFShow();
                }
            }
        }
        else
        {
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
        }
    }

    // 显示卦像
    void ShowXingXingInfo()
    {
        int xingNumTotal = xingX_grid.transform.childCount;
        this.starNum = this.GetSelfItemData.nStar1; // 真实显示等级
        this.pos = this.GetSelfItemData.dataItem.mPosition;
        // Each star child below nStar1 is shown and the rest are hidden; for example, with five
        // children and nStar1 = 3, children 0 to 2 show and 3 and 4 hide.
        for (int i = 0; i < xingNumTotal; i++)
        {
            UISprite itemSpr = xingX_grid.transform.GetChild(i).GetComponent<UISprite>();
            if (i < this.GetSelfItemData.nStar1)
            {
                itemSpr.atlas = Global.AtlasDic[xingXingAtlas_1];
                itemSpr.spriteName = xingXingName_1;
                // For bagua positions, a shown star whose index also falls inside haveGuaIds
                // switches to the second sprite when that entry equals the item's position and to
                // the first otherwise. Stars past the end of haveGuaIds keep the first sprite set
                // above.
                if (InterMsg.InterItemDef.ShenBing_IsBaGuaItem(this.GetSelfItemData.dataItem.mPosition) &&
                    i < this.GetSelfItemData.haveGuaIds.Count)
                {
                    if (this.GetSelfItemData.dataItem.mPosition == this.GetSelfItemData.haveGuaIds[i])
                    {
                        itemSpr.atlas = Global.AtlasDic[xingXingAtlas_2];
                        itemSpr.spriteName = xingXingName_2;
                    }
                    else
                    {
                        itemSpr.atlas = Global.AtlasDic[xingXingAtlas_1];
                        itemSpr.spriteName = xingXingName_1;
                    }
                }
                itemSpr.gameObject.AFShow();
            }
            else
            {
                itemSpr.gameObject.AFHide();
            }
        }

        // 显示卦象
        int guaNum = GetPanelLogic.GetGuaNum(this.selfItemData.mPosition);
        string smallIconName = GetPanelLogic.GetSmallIconName(this.selfItemData.mPosition);
        // With a positive gua count the label object is shown but its text is cleared, and the
        // count is drawn through the two icon sprites instead, each resized to its sprite's native
        // size.
        if (guaNum > 0)
        {
            guaNum_lbl.gameObject.AFShow();
            guaNum_lbl.text = "";
            guaIcon_spr.spriteName = smallIconName;
            guaIcon_spr.MakePixelPerfect();
            numIcon_spr.spriteName = GetPanelLogic.GuaNumIconName(guaNum);
            numIcon_spr.MakePixelPerfect();
        }
        else
        {
            guaNum_lbl.gameObject.AFHide();
        }
        // showIsGuaNum then scales the label to 0 or 1, which hides or shows it regardless of the
        // active state set above; a positive value collapses it.
        if (this.selfItemData.showIsGuaNum > 0)
        {
            TransformExpand.AFSetScaleAll(guaNum_lbl.transform, 0);
        }
        else
        {
            TransformExpand.AFSetScaleAll(guaNum_lbl.transform, 1);
        }
    }

    //物品点击响应
    void ItemBgOnClick(PubItemView view)
    {
        // Without a callback, the tip panel opens with the right-button flag and this entry; with
        // a callback, only the callback runs.
        if (this.selfClickEvent == null)
        {
            ShenBingLlingItemTipPanelData data = new ShenBingLlingItemTipPanelData();
            data.showIsRightBtn = this.showIsRightBtn;
            data.itemData = GetSelfItemData;
            GetPanelLogic.MyDebugLog("打开神兵炼灵itemTip页面");
            UIManager.GetInstance().Open("shenbingllingitemtippanel", data, 1000, null, null, false, UIManager.UILayerType.Default);
        }
        else
        {
            // 做一些别的业务处理 比如进阶 快速锻造等
            this.selfClickEvent?.Invoke();
        }
    }

    /// <summary>
    /// 点击关闭播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
