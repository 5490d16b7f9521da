/*
 * Item cell for the experience-item picker. InitShowInfo fills in the icon, bag count, a duration
 * label and the quality background from the item definition. A tap is not handled locally: it
 * broadcasts BgClick with this cell's itemId, every live cell receives it, and only the cell with
 * that id acts. That cell either shows item tips or becomes the selection. To select, it writes
 * HUP_ExpAddPanelView.selectItemId and broadcasts ResetSelectState, so every other cell drops its
 * marker. Message listeners live from Awake to OnDestroy, and the click hook is added in Start.
 */
using System;
using InterMsg;
using AllaNor;
using UnityEngine;

public class HUP_AddExpItemView : MonoBehaviour
{
    public const string bgClickStr = "BgClick";

    public const string resetSelectState = "ResetSelectState";

    public const string refreshShowInfo = "RefreshShowInfo";

    public UILabel num_lbl;

    public GameObject bgSpr_go;

    public UISprite selectState_spr;

    public UILabel time_lbl;

    public UITexture expItem_tex;

    public int itemId;

    /// <summary>
    /// Bag count cached at init and on RefreshShowInfo; zero makes a click show tips instead of
    /// selecting.
    /// </summary>
    private int curNum;

    /// <summary>
    /// True once this cell is selected; clicking a selected cell again shows tips instead of
    /// reselecting.
    /// </summary>
    private bool selectedIs;

    private void AddUIListeners()
    {
        UIEventListener.Get(bgSpr_go).onClick = BgSprBtnClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(bgClickStr, BgSprClick);
        MsgDispatch.AddListener(resetSelectState, ResetSelectedState);
        MsgDispatch.AddListener(refreshShowInfo, RefreshShowInfo);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(bgClickStr, BgSprClick);
        MsgDispatch.RemoveListener(resetSelectState, ResetSelectedState);
        MsgDispatch.RemoveListener(refreshShowInfo, RefreshShowInfo);
    }

    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        AddUIListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitShowInfo(UIScrollView uIScrollView, itemdefDB itemdef)
    {
        // The background forwards drags to the scroll view, so the list still scrolls when a drag
        // starts on a cell.
        bgSpr_go.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        InterItemDef value = InterClient.mItemDesp2[itemdef._item_id];
        itemId = itemdef._item_id;
        UITextureParam param = new UITextureParam(expItem_tex.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + value._DB._icon_id.ToString();
        param.texture = expItem_tex;
        UITextureManager.Instance.LoadTexture(param, true);
        curNum = InterItemDef.GetItemNumInBag(itemdef._item_id);
        num_lbl.text = curNum.ToString();
        if (GameConfigManager.IS_AF_DEMO())
        {
            LoggerHelper.Debug("地宫挂机==ItemId==" + itemdef._item_id);
        }
        // _use must split into at least two ';' parts or the index throws. The second part divided
        // by 60 goes to the PHU_Minute tip, so 1800 shows 30. A non-numeric part leaves the label
        // unchanged.
        if (int.TryParse(itemdef._use.Split(';')[1], out int result))
        {
            time_lbl.text = Global.GetTip("PHU_Minute", result / 60);
        }
        bgSpr_go.transform.GetComponent<UISprite>().spriteName = EquipUtil.GetQualityBgSprName(value._DB._quality);
    }

    public void BgSprClick(object param)
    {
        // The broadcast carries an item id; a param that does not parse as an int is ignored.
        if (!int.TryParse(param.ToString(), out var result))
        {
            return;
        }
        base.transform.GetSiblingIndex();
        if (itemId != result)
        {
            return;
        }
        if (selectedIs)
        {
            Global.ShowItemTips(itemId);
            return;
        }
        if (curNum > 0)
        {
            // The static id is written before ResetSelectState is broadcast. This cell therefore
            // keeps its marker, while every other cell, whose itemId differs, clears it.
            HUP_ExpAddPanelView.selectItemId = itemId;
            MsgDispatch.SendMsg("RefreshSelectId", itemId);
            MsgDispatch.SendMsg(resetSelectState);
            selectedIs = true;
            selectState_spr.gameObject.SetActive(itemId == result);
        }
        else
        {
            LoggerHelper.Debug("物品ID==" + itemId);
            Global.ShowItemTips(itemId);
        }
    }

    public void ResetSelectedState(object param)
    {
        // The param is not read; the shared static id alone decides whether this cell clears its
        // selection.
        if (HUP_ExpAddPanelView.selectItemId != itemId)
        {
            selectedIs = false;
            selectState_spr.gameObject.AFHide();
        }
    }

    public void RefreshShowInfo(object param)
    {
        // Only the cell whose itemId matches re-reads its bag count; all other cells ignore the
        // broadcast.
        if (int.TryParse(param.ToString(), out var result) && result == itemId)
        {
            curNum = InterItemDef.GetItemNumInBag(itemId);
            num_lbl.text = curNum.ToString();
        }
    }

    public void BgSprBtnClick(GameObject obj)
    {
        PlaySound();
        LoggerHelper.Debug("地宫挂机==加经验页面==点击 Item");
        base.transform.GetSiblingIndex();
        MsgDispatch.SendMsg(bgClickStr, itemId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
