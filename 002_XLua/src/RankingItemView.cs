/*
 * Drives one top-level ranking category button in a list, with a foldable grid of sub-ranking
 * entries under it. SetData reads the category's config, filters its sub ids by the player's
 * nation, maps the id to a RankingType and calls Init to style the button. Clicks arrive through
 * OnBtnClick or through the broadcast messages registered in Awake. Each message reaches every
 * instance, so the handlers first check whether the id belongs to this item. HandleBtnStateChange
 * builds the sub-item widgets on first expansion, clicks one of them and announces the change to
 * other panels, with isSelect and lastSubID carrying state between these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class RankingItemView : MonoBehaviour
{
    public UISprite jianTuo_spr;//左侧向下箭头
    public UILabel btnName_lbl;//按钮名字
    public UISprite btnBg_spr;//按钮背景
    public UIDragScrollView bgDragSv;  //拖拽面板
    public RankingType itemranktype = RankingType.PersonRank;
    public int rankId;
    private ranking_baseDB config;
    /// <summary>
    /// Filled by SetData with chart ids from the config that pass the nation filter; an empty list
    /// makes HandleBtnStateChange return at once.
    /// </summary>
    public List<int> subRankIdList = new List<int>(); //子排行类型的id
    public bool isSelect;//是否选中排行类型
    public UIGrid subRankItem_grid;
    public UISprite rankItemArrow_spr;//排行类型箭头  下，上。
    public GameObject SubRankItem_pref;//排行类型项预制
    /// <summary>
    /// Sub-item widgets keyed by chart id, created the first time the item expands; a key exists
    /// only for ids in subRankIdList whose chart info was found.
    /// </summary>
    Dictionary<int, Ranking3DTypeItemData> ranking3DTypeItemDataList = new Dictionary<int, Ranking3DTypeItemData>();
    string rankSelectSprName = "btn_jsjm_bq2";
    string rankUnSelectSprName = "btn_jsjm_bq1";
    public Color rankSelectLabelColor;
    public Color rankUnSelectLabelColor;
    public Color huaLabelColor;
    public Color zhuBoLabelColor;
    /// <summary>
    /// Id of the sub item last highlighted through ClickTypeItem; its starting value 0 makes
    /// HandleBtnStateChange pick the first sub item.
    /// </summary>
    public int lastSubID;
    /// <summary>
    /// Listeners stay registered for the component's whole lifetime and are removed in OnDestroy,
    /// so handlers can run before SetData has filled the lists.
    /// </summary>
    private void Awake()
    {
        AddListeners();//监听事件
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }
    void AddUIListeners()
    {
    }
    //监听消息
    void AddListeners()
    {
        MsgDispatch.AddListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
        //监听子类型点击事件
        MsgDispatch.AddListener("Ranking3DTypeItemData_IsClickType", ClickItemType);
        //点击主类型
        MsgDispatch.AddListener("ClickTypeItem_click", SetClick);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Ranking3DTypeItemData_ClickTypeItem", ClickTypeItem);
        MsgDispatch.RemoveListener("ClickTypeItem_click", SetClick);
        MsgDispatch.RemoveListener("Ranking3DTypeItemData_IsClickType", ClickItemType);
    }
    public void Init()
    {
        switch (itemranktype)
        {
            // The flower and guard categories get their own background, a press-scale effect aimed
            // at the background and no arrow, since OnBtnClick opens a separate panel for them
            // instead of folding out.
            case RankingType.FlowerRank:
                btnBg_spr.spriteName = "btn_xyq_xhb";
                if (btnBg_spr.gameObject.GetComponent<AFButtonScale>() == null)
                {
                    btnBg_spr.gameObject.AddComponent<AFButtonScale>();
                }
                btnBg_spr.gameObject.GetComponent<AFButtonScale>().tweenTarget = btnBg_spr.transform;
                rankItemArrow_spr.gameObject.AFHide();
                btnName_lbl.effectColor = huaLabelColor;
                LoggerHelper.Debug("排行榜==鲜花榜");
                break;
            case RankingType.GuardRank:
                btnBg_spr.spriteName = "btn_xyq_zbshb";
                if (btnBg_spr.gameObject.GetComponent<AFButtonScale>() == null)
                {
                    btnBg_spr.gameObject.AddComponent<AFButtonScale>();
                }
                btnBg_spr.gameObject.GetComponent<AFButtonScale>().tweenTarget = btnBg_spr.transform;
                rankItemArrow_spr.gameObject.AFHide();
                btnName_lbl.effectColor = zhuBoLabelColor;
                break;
            case RankingType.NationalityRank:
                // The other four categories share the tab sprite and the arrow, and drop any
                // press-scale component left on the background.
                UnityEngine.Object.Destroy(btnBg_spr.gameObject.GetComponent<AFButtonScale>());
                btnBg_spr.spriteName = "btn_jsjm_bq2";
                rankItemArrow_spr.gameObject.AFShow();
                break;
            case RankingType.PersonRank:
                UnityEngine.Object.Destroy(btnBg_spr.gameObject.GetComponent<AFButtonScale>());
                btnBg_spr.spriteName = "btn_jsjm_bq2";
                rankItemArrow_spr.gameObject.AFShow();
                break;
            case RankingType.Faction:
                UnityEngine.Object.Destroy(btnBg_spr.gameObject.GetComponent<AFButtonScale>());
                btnBg_spr.spriteName = "btn_jsjm_bq2";
                rankItemArrow_spr.gameObject.AFShow();
                break;
            case RankingType.Athletics:
                UnityEngine.Object.Destroy(btnBg_spr.gameObject.GetComponent<AFButtonScale>());
                btnBg_spr.spriteName = "btn_jsjm_bq2";
                rankItemArrow_spr.gameObject.AFShow();
                break;
            default:
                break;
        }
        // Resizes the sprite to the native size of whichever sprite was assigned above.
        btnBg_spr.MakePixelPerfect();
    }
    public void SetData(int rankID, UIScrollView uIScroll)
    {
        rankId = rankID;
        bgDragSv.scrollView = uIScroll;
        config = JsonDB.Get_ranking_baseDB(rankId);
        if (config != null)
        {
            // A null _rank_pages becomes an empty string, so Split yields one empty entry that
            // TryParse rejects; for example "3;x;5" yields the ids 3 and 5.
            string[] subTypes = (config._rank_pages ?? string.Empty).Split(';');
            if (subTypes.Length > 0)
            {
                for (int i = 0; i < subTypes.Length; i++)
                {
                    int id;
                    bool isConvert = int.TryParse(subTypes[i], out id);
                    if (isConvert)
                    {
                        chart_infoDB info = JsonDB.Get_chart_infoDB(id);
                        if (info != null)
                        {
                            // A country of 0 shows the sub-ranking to all players; otherwise it
                            // must match the main character's nation.
                            if (info._country == 0 || info._country == Global.mInterClient.mMainCharacter.mNation)
                            {
                                subRankIdList.Add(id);
                            }
                        }
                    }
                }
            }
            // Ids outside these six leave itemranktype at its current value, which is PersonRank
            // unless set before.
            switch (rankId)
            {
                case 1080:
                    itemranktype = RankingType.PersonRank;
                    break;
                case 1081:
                    itemranktype = RankingType.NationalityRank;
                    break;
                case 1082:
                    itemranktype = RankingType.Faction;
                    break;
                case 1083:
                    itemranktype = RankingType.Athletics;
                    break;
                case 105901:
                    itemranktype = RankingType.FlowerRank;
                    break;
                case 105902:
                    itemranktype = RankingType.GuardRank;
                    break;
                default:
                    break;
            }
            btnName_lbl.text = config._name;
            Init();
        }

    }
    //更改按钮选中状态
    public void onChangeBtnSelectState(bool select)
    {
        // Flower and guard buttons keep their fixed look whatever select is; only the arrow, the
        // grid visibility and isSelect follow the argument.
        if (rankId == 105901)
        {
            btnBg_spr.spriteName = "btn_xyq_xhb";
            btnName_lbl.effectColor = huaLabelColor;
        }
        else if (rankId == 105902)
        {
            btnBg_spr.spriteName = "btn_xyq_zbshb";
            btnName_lbl.effectColor = zhuBoLabelColor;
        }
        else
        {
            btnBg_spr.spriteName = select ? rankSelectSprName : rankUnSelectSprName;
            btnName_lbl.effectColor =  select ? rankSelectLabelColor : rankUnSelectLabelColor;
        }
        subRankItem_grid.transform.gameObject.SetActive(select);
        isSelect = select;
        if (select)
        {
            rankItemArrow_spr.spriteName = "img_phb_bdjt1";
        }
        else
        {
            rankItemArrow_spr.spriteName = "img_phb_bdjt2";
        }
        rankItemArrow_spr.MakePixelPerfect();
    }
    //处理按钮状态的变化
    public void HandleBtnStateChange(int subID)
    {
        // With no sub ids nothing happens, including for the flower and guard ids checked next.
        if (subRankIdList.Count == 0)
        {
            return;
        }
        if (subID == 105901 || subID == 105902)
        {
            SystemOpenUtil.OpenPanel(subID, null);
            return;
        }
        if (isSelect)
        {
            // Widgets are built only while the grid has no children, so later expansions reuse the
            // ones already made.
            if (subRankItem_grid.transform.childCount == 0)
            {
                foreach (var id in subRankIdList)
                {
                    chart_infoDB chartInfo = JsonDB.Get_chart_infoDB(id);
                    if (chartInfo != null)
                    {
                        Ranking3DTypeItemData rankitemdata = Global.AddWidget<Ranking3DTypeItemData>(subRankItem_grid.transform, SubRankItem_pref);
                        rankitemdata.InitDefault(id, chartInfo._name, itemranktype);
                        ranking3DTypeItemDataList.Add(id, rankitemdata);
                    }
                }
            }
            // 0 means no sub item was chosen yet, so the first entry the dictionary enumerates is
            // clicked; any other subID must be a key of the dictionary here.
            if (subID == 0)
            {
                ranking3DTypeItemDataList.Values.ToArray()[0].ClickTypeItem();
            }
            else
            {
                ranking3DTypeItemDataList[subID].ClickTypeItem();
            }
            subRankItem_grid.transform.gameObject.SetActive(true);
            rankItemArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            //按钮折叠，显示子类型
            subRankItem_grid.Reposition();
            MsgDispatch.SendMsg("Ranking3DTypeItemData_ClickRankItem", rankId);//通知右侧rankitemgrid为选中状态
        }
        else
        {
            // Collapsing hides the grid and asks listeners to reposition the list of category
            // items.
            subRankItem_grid.transform.gameObject.SetActive(false);
            rankItemArrow_spr.flip = UIBasicSprite.Flip.Nothing;
            MsgDispatch.SendMsg("RankingItemGridIsReposition", null);
        }
    }
    public void SetClick(object param)
    {
        int subRankID = (int)param;
        // Every instance receives this message. The ids 0, 105901 and 105902 are accepted by all
        // of them, and any other id only by the item whose sub list contains it. For example, with
        // sub ids 3 and 5, a message of 5 expands this item and clicks sub item 5, while 7 is
        // ignored.
        if (subRankID != 0 && subRankID != 105901 && subRankID != 105902 && !subRankIdList.Contains(subRankID))
        {
            return;
        }
        Global.OpenCloseSound();
        isSelect = true;
        HandleBtnStateChange(subRankID);
    }
    void ClickTypeItem(object param)
    {
        // This message is broadcast to every instance. Each one highlights only the widget whose
        // key equals the clicked item's mID, so the widgets of other categories all end
        // unhighlighted, and lastSubID changes only in the instance that owns the id.
        if (param != null && ranking3DTypeItemDataList.Count > 0)
        {
            Ranking3DTypeItemData data = param as Ranking3DTypeItemData;
            foreach (var item in ranking3DTypeItemDataList)
            {
                item.Value.SetViewState(item.Key == data.mID);
                if (item.Key == data.mID)
                {
                    lastSubID = data.mID;
                }
            }
        }
    }
    public void ClickItemType(object param)
    {
        // This unboxes before the null check below, so a null param throws first. Items whose list
        // lacks typeId ignore the message.
        int typeId = (int)param;
        if (!ranking3DTypeItemDataList.ContainsKey(typeId))
        {
            return;
        }
        // The matching widget runs its own click first, then every widget's view state is set so
        // that only this one shows as selected.
        ranking3DTypeItemDataList[typeId].ClickTypeItem();
        if (param != null && ranking3DTypeItemDataList.Count > 0)
        {
            foreach (var item in ranking3DTypeItemDataList)
            {
                item.Value.SetViewState(item.Key == typeId);
            }
        }
    }
    /// <summary>
    /// 排行榜前三切换时 调用其音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    //切换
    public void OnBtnClick(object param)
    {
        // Only the item whose rankId equals the clicked id reacts.
        if (rankId != (int)param)
        {
            return;
        }
        Global.OpenCloseSound();
        if (rankId == 105901)
        {
            SystemOpenUtil.OpenPanel(105901, null);
        }
        else if (rankId == 105902)
        {
            SystemOpenUtil.OpenPanel(105902, null);
        }
        else
        {
            // A collapse restyles the button before the grid is hidden. An expansion reopens the
            // last highlighted sub item, or the first one when none has been picked.
            isSelect = !isSelect;

            if (!isSelect)
            {
                onChangeBtnSelectState(isSelect);
            }
            HandleBtnStateChange(lastSubID);
        }
        // For the flower and guard ids isSelect is not toggled, so the reset message goes out
        // whenever that item is unselected.
        if (!isSelect)
        {
            //3D排行榜重置数据
            MsgDispatch.SendMsg("RankingPanel_DesItems");
        }
        print("isSelect" + isSelect + "      spr   " + btnBg_spr.spriteName);
    }

}
