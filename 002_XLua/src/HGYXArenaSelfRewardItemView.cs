/*
 * Shows one row of a rank reward list: either the row for a fixed rank or the player's own row.
 * InitInfoShow stores the rank, config and claim state and clears the labels. It sets the button
 * visibility, then branches to ShowRankInfo or ShowMyRankInfo, and both can end in CreatWinItems,
 * which reads the config's award string and fills the item grid by reusing existing children. The
 * claim button sends request 200 through the panel logic. An HGYX_GetWinBtnState message with the
 * value 2 swaps the visible claim button for the claimed-state sprite. That message listener lives
 * from Awake to OnDestroy, while the click handlers are bound in Start.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class HGYXArenaSelfRewardItemView : MonoBehaviour
{
    #region 组件参数

    
    /// <summary>
    /// 领取状态图片
    /// </summary>
    public UISprite getWinState_spr;

    /// <summary>
    /// 跨服冠军Lab
    /// </summary>
    public UILabel getWinTip2_lbl;

    /// <summary>
    /// 查看排行按钮
    /// </summary>
    public GameObject lookRank_go;

    /// <summary>
    /// 领取奖励按钮
    /// </summary>
    public GameObject getWin_go;

    /// <summary>
    /// 冠军Lab
    /// </summary>
    public UILabel getWinTip1_lbl;

    /// <summary>
    /// 排名Title
    /// </summary>
    public UILabel rankTitle_lbl;

    /// <summary>
    /// 排名图标
    /// </summary>
    public UISprite rankIcon_spr;

    /// <summary>
    /// 内容父节点
    /// </summary>
    public Transform itemParent_tf;

    /// <summary>
    /// 排名数字
    /// </summary>
    public UILabel rank_lbl;

    /// <summary>
    /// 奖励项的Grid
    /// </summary>
    public UIGrid item_grid;

    /// <summary>
    /// 拖拽组件
    /// </summary>
    public UIDragScrollView dragSv;
    #endregion

    #region 参数

    /// <summary>
    /// 指令,领取按钮状态
    /// </summary>
    public const string HGYX_GetWinBtnState = "HGYX_GetWinBtnState";

    /// <summary>
    /// 逻辑类
    /// </summary>
    private HGYXRewardPanelLogic panelLogic;

    /// <summary>
    /// 是否显示自己的奖励
    /// </summary>
    private bool selfDataIs = false;

    /// <summary>
    /// 排名
    /// </summary>
    private int rank = 0;

    /// <summary>
    /// 护国英雄配置
    /// </summary>
    private protectCyHeroCfgDB selfHeroCfgDB = null;

    /// <summary>
    /// 领取状态
    /// </summary>
    private int winGetState = 0;
    #endregion
    #region 消息监听
    /// <summary>
    /// 添加UI消息监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.getWin_go).onClick = GetWinClick;
        UIEventListener.Get(this.lookRank_go).onClick = LookRankClick;
    }

    /// <summary>
    /// 添加消息监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(HGYX_GetWinBtnState, SettingGetWinBtnState);
    }

    /// <summary>
    /// 移除消息监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(HGYX_GetWinBtnState, SettingGetWinBtnState);
    }
    #endregion

    #region Mono

    /// <summary>
    /// 脚本创建
    /// </summary>
    void Awake()
    {
        this.AddListeners();
    }

    /// <summary>
    /// 脚本初始化
    /// </summary>
    void Start()
    {
        // Click handlers are bound here, after Awake has registered the message listener.
        this.AddUIListeners();
    }

    /// <summary>
    /// 脚本销毁
    /// </summary>
    void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    #region 界面显示

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="uIScrollView">滚动父视图</param>
    /// <param name="selfIs">true--是自己</param>
    /// <param name="rankT">排名</param>
    /// <param name="heroCfgDB">护国英雄配置</param>
    /// <param name="winIsGet">领取状态</param>
    public void InitInfoShow(UIScrollView uIScrollView = null, bool selfIs = false, int rankT = 0, protectCyHeroCfgDB heroCfgDB = null, int winIsGet = 0)
    {
        // Lets dragging over this row scroll the parent list. With the default null, the row does
        // not drive any scroll view.
        this.dragSv.scrollView = uIScrollView;
        this.selfDataIs = selfIs;
        this.rank = rankT;
        this.selfHeroCfgDB = heroCfgDB;
        this.winGetState = winIsGet;
        // Rows are reused across refreshes and each branch fills only some labels, so all four are
        // cleared first to drop text from the previous use.
        this.rank_lbl.text = "";
        this.rankTitle_lbl.text = "";
        this.getWinTip2_lbl.text = "";
        this.getWinTip1_lbl.text = "";
        if (!this.selfDataIs)
        {
            // Rows for other ranks have neither button and always go on to list their rewards.
            GameObjectExpand.AFHide(this.lookRank_go);
            GameObjectExpand.AFHide(this.getWin_go);
            this.ShowRankInfo();
        }
        else
        {
            // The self row starts with the claim button hidden. ShowMyRankInfo shows it again only
            // when the rank qualifies.
            GameObjectExpand.AFShow(this.lookRank_go);
            GameObjectExpand.AFHide(this.getWin_go);
            this.ShowMyRankInfo();
        }
    }

    /// <summary>
    /// 显示排名信息
    /// </summary>
    public void ShowRankInfo()
    {
        int rank = this.rank;
        // Ranks of 3 or below, including 0 and negatives, get a sprite from Global.GetRankIconStr.
        // Larger ranks hide the icon and show a formatted label instead; rank 7, for example, goes
        // through tip HGXY_Tip_5.
        if (rank <= 3)
        {
            this.rankIcon_spr.spriteName = Global.GetRankIconStr(rank);
            this.rankIcon_spr.MakePixelPerfect();
            GameObjectExpand.AFShow(this.rankIcon_spr.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(this.rankIcon_spr.gameObject);
            this.rank_lbl.text = Global.GetTip("HGXY_Tip_5", rank);
        }
        this.CreatWinItems();
    }

    /// <summary>
    /// 显示自己的排名信息
    /// </summary>
    public void ShowMyRankInfo()
    {
        string winRankCof = Global.GetGlobalConfig("HGYX_GetWinRank", new object[0]);
        int limitMyRank = 0;
        int limitMyRank2 = 0;
        // If the config value is not an integer, limitMyRank stays 0, so every positive rank takes
        // the over-limit branch below.
        if (int.TryParse(winRankCof, out limitMyRank2))
        {
            limitMyRank = limitMyRank2;
        }
        this.rankTitle_lbl.text = Global.GetTip("HGXY_Tip_1");
        int rankT = this.rank;
        // There are three outcomes. A rank of 0 or less shows only tip 2 and no items. A rank
        // above the limit shows the rank and the limit tip but no items. Otherwise the claim state
        // and reward items are shown. With a limit of 100, rank 42 reaches the claim branch and
        // rank 150 the limit branch.
        if (rankT <= 0)
        {
            this.getWinTip2_lbl.text = Global.GetTip("HGXY_Tip_2");
        }
        else if (rankT > limitMyRank)
        {
            this.rank_lbl.text = Global.GetTip("HGXY_Tip_3", rankT);
            this.getWinTip1_lbl.text = Global.GetTip("HGXY_Tip_4", limitMyRank);
        }
        else
        {
            this.rank_lbl.text = Global.GetTip("HGXY_Tip_3", rankT);
            GameObjectExpand.AFShow(this.getWin_go);//领取按钮
            GameObjectExpand.AFHide(this.getWinState_spr.gameObject);//领取状态图片
            // Only state 1 keeps the claim button visible. Any other value shows the state sprite
            // instead.
            if (this.winGetState != 1)
            {
                GameObjectExpand.AFHide(this.getWin_go);
                GameObjectExpand.AFShow(this.getWinState_spr.gameObject);
            }
            this.SettingGetWinBtnState(this.winGetState);
            this.CreatWinItems(true);
        }

    }

    /// <summary>
    /// 生成奖励
    /// </summary>
    /// <param name="selfIs"></param>
    public void CreatWinItems(bool selfIs = false)
    {
        // The self row is initialised with a null config, so it is looked up by rank from the
        // panel logic here. InitInfoShow resets the field on every call, so a new rank gets a
        // fresh lookup.
        if (selfHeroCfgDB == null)
        {
            selfHeroCfgDB = GetPanelLogic().GetProtectCyHeroCfgDB(this.rank);
        }

        if (selfHeroCfgDB != null && !string.IsNullOrEmpty(selfHeroCfgDB._rank_awards))
        {
            // Text before the first '*' is ignored. The part after it holds '|'-separated
            // "id;count" entries, so a '*' must be present. For example, "x*101;2|102;5" yields
            // two items.
            var cfgItemStrs = selfHeroCfgDB._rank_awards.Split('*');

            string[] rewardStrs = null;
            if (cfgItemStrs[1].Contains("|"))
            {
                rewardStrs = cfgItemStrs[1].Split('|');
            }
            else
            {
                rewardStrs = new string[] { cfgItemStrs[1] }; 
            }


            // Every existing child is hidden first and reused by index. Children beyond the number
            // of rewards stay hidden.
            List<GameObject> oldOver = new List<GameObject>();
            for (int i = 0; i < this.item_grid.transform.childCount; i++)
            {
                GameObject child = this.item_grid.transform.GetChild(i).gameObject;
                GameObjectExpand.AFHide(child);
                oldOver.Add(child);
            }

            for (int i = 0; i < rewardStrs.Length; i++)
            {
                string[] itemStr = rewardStrs[i].Split(';');
                int itemID = 0, itemCount = 0;
                // An entry whose fields are not integers is skipped, but i still advances, so the
                // matching reused slot stays hidden.
                if (int.TryParse(itemStr[0], out itemID) && int.TryParse(itemStr[1], out itemCount))
                {
                    UtilItemParam itemParam = new UtilItemParam();
                    itemParam.mTypeID = itemID;
                    itemParam.mZipNum = itemCount;
                    if (i < oldOver.Count)
                    {
                        GameObject childGo = oldOver[i];
                        itemParam.mParent = childGo.transform;
                        GameObjectExpand.AFShow(childGo);
                        // If the reused slot has no PubItemView, the slot is shown empty.
                        PubItemView pubItemView = childGo.transform.GetComponentInChildren<PubItemView>();
                        if (pubItemView != null)
                        {
                            pubItemView.Create(itemParam);
                        }

                    }
                    else
                    {
                        // A new slot is cloned from the itemParent_tf template and placed under
                        // the grid with its position and scale reset. The item view itself is
                        // built by whoever handles BUILDPUBLICITEM, using mParent as its parent.
                        Transform grid = UnityEngine.Object.Instantiate(this.itemParent_tf);
                        grid.parent = this.item_grid.transform;
                        grid.localPosition = UnityEngine.Vector3.zero;
                        grid.localScale = UnityEngine.Vector3.one;
                        GameObjectExpand.AFShow(grid.gameObject);
                        itemParam.mParent = grid;
                        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, false);
                    }
                }
            }
        }
        // This runs even when no config or award string was found, so the hidden children are laid
        // out again.
        this.item_grid.Reposition();
    }

    /// <summary>
    /// 设置领取按钮状态
    /// </summary>
    private void SettingGetWinBtnState(object param = null)
    {
        // The value is read from its string form, so either an int or a numeric string works. A
        // null or non-numeric value does nothing, and any exception is swallowed.
        if (param == null) return;
        try
        {
            int state = 0;
            if (int.TryParse(param.ToString(), out state))
            {
                // Only state 2 acts, and only while the claim button is visible.
                if (2 == state)
                {
                    if (this.getWin_go.activeSelf)
                    {
                        GameObjectExpand.AFHide(this.getWin_go);
                        GameObjectExpand.AFShow(this.getWinState_spr.gameObject);
                    }
                }
            }
        }
        catch { }
    }

    #endregion

    #region 逻辑
    /// <summary>
    /// Fetched from ModelManager on first use and cached for later calls.
    /// </summary>
    private HGYXRewardPanelLogic GetPanelLogic()
    {
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<HGYXRewardPanelLogic>();
        }
        return this.panelLogic;
    }
    #endregion

    #region 按钮点击事件

    /// <summary>
    /// lookRank_go
    /// </summary>
    /// <param name="go"></param>
    public void LookRankClick(GameObject go)
    {
        PlaySound();
        // Opens another panel through SystemOpenUtil with fixed ids.
        SystemOpenUtil.OpenPanel(1081, 10020);
    }

    /// <summary>
    /// getWin_go
    /// </summary>
    /// <param name="go"></param>
    public void GetWinClick(GameObject go)
    {
        PlaySound();
        // The button is not changed here. It is hidden only when an HGYX_GetWinBtnState message
        // with value 2 arrives.
        GetPanelLogic().SendMsg(200, null);
    }
    #endregion

    #region 声音
    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
