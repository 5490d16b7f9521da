/*
 * Turns an award string into a list of item icons in a scrolling popup. The string holds
 * "id;count" entries split by '|'. SetData clears the per-id totals, adds up counts for repeated
 * ids, then calls ShowAward to lay out one item view per id. Item views stay in a list across
 * calls and are reused by position, and surplus views are hidden. Clicking the background moves
 * this object under the HelpThreeItemView passed to SetData, if there is one, and then hides it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// AwardObjView
/// </summary>
public class AwardObjView : MonoBehaviour
{
    #region 组件参数

    public UIGrid item_grid;

    public GameObject bg_btn;

    public UIScrollView awardItemSv;
    #endregion

    #region 参数
    /// <summary>
    /// Maps item id to total count. It is cleared at the start of each SetData call.
    /// </summary>
    Dictionary<int, int> awardDic = new Dictionary<int, int>();
    /// <summary>
    /// Holds every item view created so far. It only grows; views past the current award count are
    /// deactivated rather than destroyed.
    /// </summary>
    List<PubItemView> Item_list = new List<PubItemView>();
    /// <summary>
    /// Set by each SetData call and may be null. ClickClose uses it as the parent to return this
    /// popup to.
    /// </summary>
    HelpThreeItemView panelData;
    #endregion

    #region 消息监听

    /// <summary>
    /// 添加UI消息监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.bg_btn).onClick = ClickClose;
    }

    /// <summary>
    /// 添加消息监听
    /// </summary>
    private void AddListeners()
    {
    }

    /// <summary>
    /// 移除消息监听
    /// </summary>
    private void RemoveListeners()
    {
    }
    #endregion
    #region Mono

    void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    /// <summary>
    /// 脚本销毁
    /// </summary>
    void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    #region 页面显示、关闭方法

    /// <summary>
    /// Each entry must be "id;count" with integer fields. For example, "101;2|102;1|101;3" gives
    /// {101: 5, 102: 1}, so two icons are shown.
    /// </summary>
    public void SetData(string _award,HelpThreeItemView _helpThreeItem = null)
    {
        this.panelData = _helpThreeItem;
        this.awardDic.Clear();
        string[] str = _award.Split('|');
        for (int i = 0; i < str.Length; i++)
        {
            string[] strTemp = str[i].Split(';');
            if (strTemp.Length > 0)
            {
                if (this.awardDic.ContainsKey(int.Parse(strTemp[0])))
                {
                    this.awardDic[int.Parse(strTemp[0])] = this.awardDic[int.Parse(strTemp[0])] + int.Parse(strTemp[1]);
                }
                else
                {
                    this.awardDic.Add(int.Parse(strTemp[0]), int.Parse(strTemp[1]));
                }
            }
        }
        // Icons follow the dictionary's key enumeration order, not the order of entries in the
        // string.
        ShowAward();
    }

    /// <summary>
    /// 显示奖励
    /// </summary>
    public void ShowAward()
    {
        // Captured before the loop so that views added during this pass are not counted as
        // reusable ones.
        var oldCount = Item_list.Count;
        int index = 0;
        foreach (var key in awardDic.Keys)
        {
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = item_grid.transform;
            itemParam.mTypeID = key;
            itemParam.mZipNum = this.awardDic[key];
            itemParam.mLocalScale = new Vector3(0.85f, 0.85f, 0.85f);
            // Item views are reused by position. Surplus old views are hidden after the loop.
            if (index < oldCount)
            {
                Item_list[index].gameObject.SetActive(true);
                Item_list[index].Create(itemParam);
            }
            else
            {
                PubItemView item = UIMsgReceive.instance.CreatPubItem(itemParam);
                Item_list.Add(item);
            }
            index++;
        }
        // With 5 old views and 2 ids, views 2 to 4 are deactivated here.
        for (int i = index; i < oldCount; i++)
        {
            Item_list[i].gameObject.SetActive(false);
        }
        // Lay out the grid and reset the scroll only after every view is activated or deactivated,
        // so the layout matches the visible set.
        this.item_grid.Reposition();
        this.awardItemSv.ResetPosition();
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
    #region 按钮点击事件
    /// <summary>
    /// 按钮
    /// </summary>
    public void ClickClose(GameObject go )
    {
        if (this.gameObject.activeSelf)
        {
            // HelpThreeItemView.ClickIcon moved this popup under the outer panel. Reparenting here
            // puts it back under its row before it is hidden.
            if (panelData!= null && panelData.gameObject != null)
            {
                this.gameObject.transform.parent = panelData.gameObject.transform;
            }           
            GameObjectExpand.AFHide(this.gameObject);
        }             
    }
    #endregion
}
