/*
 * Shows the secret-place rank reward panel with a title and a fixed reward list, and closes it
 * through its single acknowledge button. Init ignores its param and calls RefreshPanelInfoShow,
 * which sets the title and then builds the reward items in the grid.
 */
using DG.Tweening;
using LogicLibrary;
using static GarteRel.StaticData;
using Debug = UnityEngine.Debug;
using UnityEngine;
using AllaNor;

/// <summary>
/// 帮派密境排名奖励页面
/// </summary>
[XLua.LuaCallCSharp]
public class MJRankAwardPanelView : CustomBehavior
{
    //奖励Grid
    public UIGrid getWinItem_grid;
    public UILabel title_lbl;
    
    public GameObject yiYue_go;  //一阅按钮

    public const string panelName = "mjrankawardpanel";

    #region Data

    #endregion

    #region Function

    //刷新面板信息显示
    private void RefreshPanelInfoShow()
    {
        //展示标题榜单信息
        RefreshTitleInfoShow();
        //展示主要获得奖励
        RefreshGetWinItemShow();
    }

    //展示标题榜单信息
    private void RefreshTitleInfoShow()
    {
        // The tip key is formatted with two fixed arguments, not with data from the panel's param.
        title_lbl.text = Global.GetTip("MJRankAward_Title", "独孤剑神", 8);
    }

    //展示主要获得奖励
    private void RefreshGetWinItemShow()
    {
        // Two fixed item ids, each built with a count of 2 through the same BUILDPUBLICITEM
        // message the result panel uses; every Init call sends both again into the same grid.
        int[] itemIds = new int[2]
        {
            19007,19011
        };
        
        foreach (int itemId in itemIds)
        {
            //主要奖励
            //奖品奖励数量
            int itemValue = 2;
                
            UtilItemParam param = new UtilItemParam();
            param.mParent = getWinItem_grid.transform;
            param.mTypeID = itemId;
            param.mZipNum = itemValue;
            // Only spirit equipment gets an InterItem attached, carrying the type id and purify
            // level 0.
            if (InterMsg.InterItemDef.IsSpiritEquip(itemId))
            {
                InterMsg.InterItem item = new InterMsg.InterItem();
                item.mTypeID = itemId;
                item.mPurifyLevel = 0;
                param.mItem = item;
            }
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
        }
            
        // The grid is laid out once, after both items have been requested.
        getWinItem_grid.Reposition();
    }
    #endregion
    

    #region UI

    void AddUIListeners()
    {
        UIEventListener.Get(yiYue_go).onClick     = YiYueClick; //一阅
    }

    #endregion

    #region Mono

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Start()
    {
        AddUIListeners();
    }

    public override void Init(object param)
    {
        RefreshPanelInfoShow();
    }

    private void ClosePanel()
    {
        //关闭面板
        UIManager.GetInstance().Close(panelName);
    }
    #endregion

    #region Click

    public void YiYueClick(GameObject go)
    {
        PlaySound();

        //关闭
        ClosePanel();
    }

    /// <summary>
    /// 点击声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
