/*
 * Lists the items passed in as a List<InterItem>, through Init or SetInfo, in a pooled grid, and
 * shows a no-equipment tip when the list is empty. CreateItem reuses existing item views, creates
 * more when needed, hides surplus children of the grid parent and repositions the grid. Awake sets
 * up the shared background frame, whose close action closes this panel.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using XLua;

public class gPCanUseEquipPanelView : CustomBehavior
{
    // 子物体预设
    public GameObject gPCanUseItem_pref;

    // 描述
    public UILabel noEquipTips_lbl;

    // 界面滚动
    public UIScrollView item_sv;

    // 子物体父物体
    public Transform item_tf;

    // 背景
    public Transform bg_tf;

    private List<InterItem> canComList = new List<InterItem>();

    private List<gPCanUseItemView> itemList = new List<gPCanUseItemView>();

    public override void Init(object param)
    {
        // A null param keeps the previous list and skips the refresh.
        if (param == null)
        {
            return;
        }
        this.canComList = (param as List<InterItem>);
        this.SetUI();
    }

    private void SetBg()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&E_S_P&1", new object[0]), this.bg_tf, new Action(this.OnClickClose), PubBgPrefabType.BgType1, 473, 614);
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    private void OnClickClose()
    {
        UIManager.GetInstance().Close("gpcanuseequippanel");
    }

    public void SetInfo(List<InterItem> list)
    {
        this.canComList = list;
        this.SetUI();
    }

    private void SetUI()
    {
        this.noEquipTips_lbl.gameObject.SetActive(this.canComList.Count == 0);
        this.CreateItem();
    }

    private void CreateItem()
    {
        for (int i = 0; i < this.canComList.Count; i++)
        {
            gPCanUseItemView gpcanUseItemView = null;
            if (i >= this.itemList.Count)
            { 
                gpcanUseItemView = Global.AddWidget<gPCanUseItemView>(this.item_tf, this.gPCanUseItem_pref);
                this.itemList.Add(gpcanUseItemView);
            }
            else
            {
                gpcanUseItemView = this.itemList[i];
                GameObjectExpand.AFShow(gpcanUseItemView.gameObject);
            }
            // Every view is refreshed from its item, whether it was just created or reused.
            gpcanUseItemView.SetInfo(this.canComList[i], false);
        }
        // Hiding goes by the parent's child count rather than the pool size, so any extra child
        // under item_tf is hidden too.
        for (int j = this.canComList.Count; j < this.item_tf.childCount; j++)
        {
            GameObjectExpand.AFHide(this.item_tf.GetChild(j).gameObject);
        }
        this.item_tf.GetComponent<UIGrid>().Reposition();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.SetBg();
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
