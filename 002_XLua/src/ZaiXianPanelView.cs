/*
 * Keeps a grid of reward items in step with ZaiXianPanelViewDataLogic through messages.
 * CreatorItem instantiates one JiangLiItemView per id and UpdataItem changes an item's state; both
 * then move that item within the grid with SetChildPos. ResetItemData repositions the grid when
 * asked, and two other messages fill or clear a per-id time table. An item click goes through
 * ItemBtnCall, which refuses state 3 and otherwise asks the data logic to request the item.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class ZaiXianPanelView : MonoBehaviour
{
    /// <summary>
    /// Fetched in Awake before InitReset, and used by both the click path and OnEnable.
    /// </summary>
    private ZaiXianPanelViewDataLogic viewDataLogic;

    public Dictionary<int, JiangLiItemView> mDic_Items = new Dictionary<int, JiangLiItemView>();
    private Action<int, int> ItemBtnAction;
    private Dictionary<int, int> mDic_Times = new Dictionary<int, int>();//加速到1秒的时间
    private bool isInitBool = false;//是否初始化

    public UILabel durationTime_lbl;
    public UIGrid myGrid_grid;
    public GameObject JiangLiItem_pref;

    /// <summary>
    /// 事件监听
    /// </summary>
    private void AddListeners()
    {
        // Passed to every item in CreatorItem; items report their id and current state through it.
        ItemBtnAction = (int id, int mState) => ItemBtnCall(id, mState);//添加按钮动作
    }
    private void AddUIListeners()
    {
        MsgDispatch.AddListener("ZaiXianPanelView_TimesClear", mDic_TimesClear);//清空加速时间
        MsgDispatch.AddListener("ZaiXianPanelView_UpdataItem", UpdataItem);//更新物品显示
        MsgDispatch.AddListener("ZaiXianPanelView_CreatorItem", CreatorItem);//创建小图标
        MsgDispatch.AddListener("ZaiXianPanelView_mDic_AddTimes", mDic_AddTimes);//添加小图标加速时间
        MsgDispatch.AddListener("ZaiXianPanelView_ResetItemData", ResetItemData);//是否刷新列表
    }
    /// <summary>
    /// 物品按钮回调
    /// </summary>
    /// <param name="id">物品id</param>
    /// <param name="mState">在线物品状态</param>
    private void ItemBtnCall(int id, int mState)
    {
        PlaySound();
        // State 3 only alerts; other states ask the data logic to request the item.
        if (mState == 3)
        {
            Global.Alert(Global.GetTip("FuLi_Duration"));//领取持续时间还未到
            return;
        }
        viewDataLogic.ReqItemMsg(id);
    }
    private void Awake()
    {
        AddListeners();//监听事件添加
        AddUIListeners();
        viewDataLogic = ModelManager.Instance.Get<ZaiXianPanelViewDataLogic>();
        viewDataLogic.InitReset();//初始化数据
    }
    private void OnEnable()
    {
        // The first enable is covered by InitReset in Awake, so only later re-enables request an
        // update.
        if (isInitBool)
        {
            viewDataLogic.UpdataItemMsg();
        }
    }
    private void OnDisable()
    {
        isInitBool = true;
    }
    /// <summary>
    /// 创建在线奖励信息
    /// </summary>
    /// <param name="param"></param>
    public void CreatorItem(object param)
    {
        var mtuple = param as Tuple<int, int>;

        Transform obj = GameObject.Instantiate(JiangLiItem_pref, myGrid_grid.transform).transform;
        // Adding the same id twice throws, so each id must be created once.
        mDic_Items.Add(mtuple.Item1, obj.GetComponent<JiangLiItemView>());
        obj.GetComponent<JiangLiItemView>().Init(mtuple.Item1, mtuple.Item2, ItemBtnAction, 0);
        SetChildPos(mDic_Items[mtuple.Item1]);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("ZaiXianPanelView_TimesClear", mDic_TimesClear);//清空加速时间
        MsgDispatch.RemoveListener("ZaiXianPanelView_UpdataItem", UpdataItem);//更新物品显示
        MsgDispatch.RemoveListener("ZaiXianPanelView_CreatorItem", CreatorItem);//创建小图标
        MsgDispatch.RemoveListener("ZaiXianPanelView_mDic_AddTimes", mDic_AddTimes);//添加小图标加速时间
        MsgDispatch.RemoveListener("ZaiXianPanelView_ResetItemData", ResetItemData);//是否刷新列表
    }
    /// <summary>
    /// 设置对应物品位置顺序
    /// </summary>
    /// <param name="item"></param>
    private void SetChildPos(JiangLiItemView item)
    {
        JiangLiItemView _item;
        // State-2 items gather at the end of the grid and every other state gathers at the front,
        // each block ordered by childNum.
        if (item.mState == 2)
        {
            item.transform.SetSiblingIndex(myGrid_grid.GetChildList().Count - 1);
            // Walks back over the trailing state-2 block and moves the item before each larger
            // childNum; [2,5,8] plus 4 ends as [2,4,5,8].
            for (int i = myGrid_grid.GetChildList().Count - 1; i >= 0; i--)
            {
                _item = myGrid_grid.GetChild(i).GetComponent<JiangLiItemView>();
                if (_item == item)
                {
                    continue;
                }
                if (_item.mState != 2)
                {
                    break;
                }
                if (_item.childNum > item.childNum)
                {
                    item.transform.SetSiblingIndex(i);
                }
            }
        }
        else
        {
            // The item starts at the front, and the loop moves it past smaller childNum values
            // within the leading block of states 1 and 3.
            item.transform.SetSiblingIndex(0);
            // Example: front [3,6,9] plus 7 passes 3 and 6 and ends as [3,6,7,9]; the walk stops
            // at the first item outside that block.
            for (int i = 0; i < myGrid_grid.GetChildList().Count; i++)
            {
                _item = myGrid_grid.GetChild(i).GetComponent<JiangLiItemView>();
                if (_item == item)
                {
                    continue;
                }
                if (_item.mState != 1 && _item.mState != 3)
                {
                    break;
                }
                if (_item.childNum < item.childNum)
                {
                    item.transform.SetSiblingIndex(i);
                }
            }
        }
    }
    /// <summary>
    /// 重置列表显示顺序
    /// </summary>
    /// <param name="param"></param>
    public void ResetItemData(object param)
    {
        // Only a true flag triggers a reposition; sibling order from SetChildPos takes effect on
        // screen when the grid repositions.
        if ((bool)param)
        {
            myGrid_grid.Reposition();
        }
    }
    /// <summary>
    /// 更新items
    /// </summary>
    /// <param name="param"></param>
    public void UpdataItem(object param)
    {
        var mtuple = param as Tuple<int, int>;
        // Ids without a created item are ignored.
        if (mDic_Items.ContainsKey(mtuple.Item1))
        {
            mDic_Items[mtuple.Item1].SetView(mtuple.Item2);
            this.SetChildPos(mDic_Items[mtuple.Item1]);
        }
    }
    /// <summary>
    /// 清空加速秒
    /// </summary>
    /// <param name="param"></param>
    private void mDic_TimesClear(object param)
    {
        this.mDic_Times.Clear();
    }
    /// <summary>
    /// 添加加速秒
    /// </summary>
    /// <param name="param"></param>
    private void mDic_AddTimes(object param)
    {
        var mtuple = param as Tuple<int, int>;
        // A later value for the same id overwrites the earlier one.
        if (!mDic_Times.ContainsKey(mtuple.Item1))
        {
            mDic_Times.Add(mtuple.Item1, mtuple.Item2);
        }
        else
        {
            mDic_Times[mtuple.Item1] = mtuple.Item2;
        }
    }

    /// <summary>
    /// 播放按钮声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
