/*
 * Builds a panel for taking an escort task with a chosen bag item, then sends the choice to the
 * server. Awake wires the three buttons and calls InitData. InitData fills the title and the
 * level-matched cost from the shared panel model. It then lists every item id in the
 * "YabiaoItemId" global config, sorted by quality, and greys out the ones the player does not
 * hold. Among held items it preselects the highest-quality one through ClickItem, which records
 * selectItemId. On confirm, ReqGetTask sends that id and the panel closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class YabiaoItemTaskPanelView : MonoBehaviour
{
    public UILabel title_lbl;
    public UIScrollView item_sv;
    public UIGrid item_grid;
    public Transform select_tf;
    public UILabel costDesp_lbl;
    public UISprite costIcon_spr;
    public GameObject sureOpen_go;
    public GameObject showHelp_go;
    public GameObject close_go;

    /// <summary>
    /// Stays 0 until ClickItem runs, so if no listed item is held, confirm sends 0.
    /// </summary>
    private int selectItemId;

    void AddUIListeners()
    {
        UIEventListener.Get(sureOpen_go).onClick = SureOpenClick;
        UIEventListener.Get(showHelp_go).onClick = ShowHelpClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();

        InitData();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void InitData()
    {
        var panelData = ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>();
        if (panelData.taskInfo != null)
        {
            // The first number is the remaining count and the second is the total, taken as taken
            // plus remaining; for example nGetTaskNum 2 and nRemainGetTaskNum 3 give 3 and 5.
            title_lbl.text = Global.GetTip("P&Y_T_P&1", panelData.taskInfo.nRemainGetTaskNum, panelData.taskInfo.nGetTaskNum + panelData.taskInfo.nRemainGetTaskNum);

            var itemPublicDB = JsonDB.Get_EscortItemPublicDB(1);
            if (itemPublicDB != null)
            {
                // Uses the first cost tier whose [_min_level, _max_level] range holds the player's
                // level; at level 30 with tiers 1-29 and 30-59 the second is used. A matching tier
                // with no values stops the search and leaves the cost widgets unchanged.
                for (int i = 0; i < itemPublicDB._getTaskConsume.Length; i++)
                {
                    DBReward rewardDB = itemPublicDB._getTaskConsume[i];
                    if (rewardDB._min_level <= Global.mInterClient.mMainCharacter.mLevel && rewardDB._max_level >= Global.mInterClient.mMainCharacter.mLevel)
                    {
                        if (rewardDB._value.Length == 0)
                        {
                            break;
                        }
                        // _value_x is used as the icon sprite name and _value_y as the amount
                        // shown in the label.
                        costIcon_spr.spriteName = rewardDB._value[0]._value_x.ToString();
                        costDesp_lbl.text = Global.GetTip("P&Y_T_P&3", rewardDB._value[0]._value_y);

                        break;
                    }
                }
            }
        }

        var itemList = new List<itemdefDB>();
        var itemIdsSet = Global.GetGlobalConfig("YabiaoItemId");
        if (!string.IsNullOrEmpty(itemIdsSet))
        {
            // Ids are '|'-separated; ids with no itemdefDB record are skipped.
            var itemIds = itemIdsSet.Split('|');
            foreach (var idStr in itemIds)
            {
                var itemDB = JsonDB.Get_itemdefDB(StringExpand.AFToInt(idStr));
                if (itemDB != null)
                {
                    itemList.Add(itemDB);
                }
            }
        }

        // Ascending quality, so the strictly-greater test below ends on the highest-quality held
        // item; List.Sort is unstable, so items of equal quality may come in any order.
        itemList.Sort((left, right) => left._quality.CompareTo(right._quality));

        PubItemView defaultPubItemView = null;
        int defaultItemQuality = 0;
        select_tf.gameObject.AFHide();
        for (int i = 0; i < itemList.Count; i++)
        {
            // The bag count is shown even at zero because mAlwaysShowNum is set; only held items
            // get a click handler.
            int zipNum = InterMsg.InterItemDef.GetItemNumInBag(itemList[i]._item_id);
            UtilItemParam param = new UtilItemParam();
            param.mParent = item_grid.transform;
            param.mTypeID = itemList[i]._item_id;
            param.mZipNum = zipNum;
            param.mAlwaysShowNum = true;
            if (zipNum > 0)
            {
                param.BgClick = ClickItem;
            }

            var pubItemView = Global.uiMsgReceive.CreatPubItem(param);
            // With qualities 1 (held), 2 (not held) and 3 (held), the first becomes the default,
            // the second is greyed and the third replaces the default.
            if (zipNum <= 0)
            {
                Global.SetGreyRecursively(pubItemView.gameObject, true);
            }
            else if (defaultPubItemView == null)
            {
                defaultPubItemView = pubItemView;

                // If this lookup fails, the view still becomes the default with quality 0, so any
                // later held item with quality above 0 replaces it.
                var itemDB = JsonDB.Get_itemdefDB(itemList[i]._item_id);
                if (itemDB != null)
                {
                    defaultItemQuality = itemDB._quality;
                }
            }
            else
            {
                var itemDB = JsonDB.Get_itemdefDB(itemList[i]._item_id);
                if (itemDB != null && defaultItemQuality < itemDB._quality)
                {
                    defaultItemQuality = itemDB._quality;
                    defaultPubItemView = pubItemView;
                }
            }

            // Only raises the grid's flag; the reposition itself happens on the grid's own update.
            item_grid.repositionNow = true;
        }

        item_sv.ResetPosition();
        if (defaultPubItemView != null)
        {
            // Marks the default the same way a player click would, so selectItemId matches the
            // marker.
            ClickItem(defaultPubItemView);
        }
    }

    void ClickItem(PubItemView view)
    {
        select_tf.gameObject.AFShow();
        // Reparenting moves the shared marker under the clicked item, so only one item shows as
        // selected.
        select_tf.transform.SetParent(view.transform);
        select_tf.AFReset();

        // The type id comes from the item's param, which InitData set from _item_id.
        selectItemId = view.itemParam.mTypeID;
        LoggerHelper.Debug("运送桃子==selectItemId-->" + selectItemId);
    }

    private void ReqGetTask()
    {
        EscortItem.C_S_GetTask msg = new EscortItem.C_S_GetTask();
        msg.nUseItemID = selectItemId;
        Global.SendLuaMsg<EscortItem.C_S_GetTask>("EscortItem", 100, msg);
    }

    /// <summary>
    /// 手动接取任务 确认点击
    /// </summary>
    /// <param name="go"></param>
    public void SureOpenClick(GameObject go)
    {
        ReqGetTask();
        // The button object is not used, so null is passed.
        CloseClick(null);
    }

    /// <summary>
    /// 打开说明面板
    /// </summary>
    /// <param name="go"></param>
    public void ShowHelpClick(GameObject go)
    {
        Global.ShowHelp(243);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("yabiaoitemtaskpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
