/*
 * Hosts the item tip popups and drives them through MsgDispatch. ItemTipsViewData_ShowTips carries
 * a dictionary describing the item; ItemTipsViewData_CloseTips, a background click or
 * ResetGameData hide everything. ShowTips looks the item up in itemdefDB and picks a normal-item
 * or an equipment tip. Each widget is created from its prefab under tipsPanel_tf on first use and
 * reused afterwards. For equipment with a slot position, it can add a second tip beside the first,
 * showing what the main character wears in that slot. Listeners are added in Awake and removed in
 * OnDestroy with the same keys and handlers.
 */
using System.Collections.Generic;
using UnityEngine;           // Unity 引用
using AllaNor;           // 消息中心
using InterMsg;

[XLua.Hotfix]
public partial class ItemTipsPanelView : MonoBehaviour
{
    // 组件
    public GameObject close_go;
    public GameObject bgClick_go;
    public Transform tipsPanel_tf;
    public GameObject NormalItemTips_pref;
    public GameObject RoleEquipTips_pref;

    // 其他
    NormalItemTipsView normalItemTips;
    RoleEquipTipsView roleEquipTips;
    /// <summary>
    /// Second equipment tip, showing the worn item to the left of roleEquipTips during a
    /// comparison.
    /// </summary>
    RoleEquipTipsView dressEquipTips;

    private void Awake()
    {
        // Puts the whole popup on the ItemTips UI layer.
        UIManager.GetInstance().ChangeSpecificLayer(this.gameObject,UIManager.UILayerType.ItemTips);
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    // ==================================================================
    // 初始化
    private void AddUIListeners()
    {
        UIEventListener.Get(bgClick_go).onClick = BgClick;
    }

    // ==================================================================
    // 监听事件
    private void AddListeners()
    {
        MsgDispatch.AddListener("ItemTipsViewData_ShowTips", ShowTips);
        MsgDispatch.AddListener("ItemTipsViewData_CloseTips", CloseTips);

        MsgDispatch.AddListener(LocalMsgType.ResetGameData, ResetGameData);
       
    }

    // ==================================================================
    // 移除监听
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ItemTipsViewData_ShowTips", ShowTips);
        MsgDispatch.RemoveListener("ItemTipsViewData_CloseTips", CloseTips);

        MsgDispatch.RemoveListener(LocalMsgType.ResetGameData, ResetGameData);
    }


    // ==================================================================
    // 显示
    private void ShowTips(object param)
    {
        // Expected keys are typeid (a boxed int) or interitem (an InterItem), and at least one
        // must be present; buttons, ItemHaveNum, InterGhost and IsMain are optional.
        if (param == null)
        {
            return;
        }

        GameObjectExpand.AFShow(tipsPanel_tf.gameObject);
        Dictionary<string, object> args = param as Dictionary<string, object>;

        if (!args.ContainsKey("typeid") && !args.ContainsKey("interitem"))
        {
            LoggerHelper.Error("typeid 或 interitem 必传其一");
            return;
        }

        InterItem m_item = null;
        if (args.ContainsKey("interitem"))
        {
            m_item = args["interitem"] as InterItem;
        }

        // 装备类型
        int mTypeID = 0;
        // typeid takes priority over the InterItem's own mTypeID when both are given.
        if (args.ContainsKey("typeid"))
        {
            mTypeID = (int)args["typeid"];
        }
        else if (m_item != null)
        {
            mTypeID = m_item.mTypeID;
        }

        var temp = JsonDB.Get_itemdefDB(mTypeID);
        if (temp == null)
        {
            LoggerHelper.Error("找到不到道具，id：" + mTypeID);
            return;
        }

        // 默认普通道具
        UtilShowTipsType tipsType = UtilShowTipsType.NormalItem;
        // Either flag in the item definition makes it an equipment tip; every other item uses the
        // normal tip.
        if (temp._sf_type == 1 ||
            temp._sub_type == 70)
        {
            tipsType = UtilShowTipsType.NormalEquip;
        }

        switch (tipsType)
        {
            case UtilShowTipsType.NormalItem:
                {
                    UtilNormalItemTipsData data = new UtilNormalItemTipsData();
                    data.itemId = mTypeID;
                    if (args.ContainsKey("buttons"))
                    {
                        data.btnList = (List<UtilButtonParam>)args["buttons"];
                    }
                    // ItemHaveNum is read through ToString and TryParse, so an int or a numeric
                    // string both work, and any other value leaves haveNum unset.
                    if (args.ContainsKey("ItemHaveNum") && int.TryParse(args["ItemHaveNum"].ToString(), out int haveNum))
                    {
                        data.haveNum = haveNum;
                    }
                    if (normalItemTips == null)
                    {
                        normalItemTips = Global.AddWidget<NormalItemTipsView>(tipsPanel_tf, NormalItemTips_pref);

                        // Child panels sit 10 above this panel; the comparison tip uses 20 so it
                        // draws above this one.
                        ChangePanelLayer(normalItemTips.gameObject, 10);
                    }
                    else
                    {
                        normalItemTips.gameObject.AFShow();
                    }

                    if (m_item != null)
                    {
                        data.pos = m_item.mPosition;
                        // The label is cleared when there is no remaining time or no InterItem, so
                        // a reused widget never keeps an earlier countdown.
                        if (m_item.mRemainTime > 0)
                        {
                            normalItemTips.countDown_lbl.text = Global.GetTip("T_P_8")+"：" + TimeFormatHelper.BuildTimeString(m_item.mRemainTime);
                        }
                        else
                        {
                            normalItemTips.countDown_lbl.text = "";
                        }
                    }
                    else
                    {
                        normalItemTips.countDown_lbl.text = "";
                    }
                    normalItemTips.InitItemData(data);
                }
                break;
            case UtilShowTipsType.NormalEquip:
                {
                    // 装备
                    {
                        UtilRoleEquipTipsData data = new UtilRoleEquipTipsData();
                        data.itemId = mTypeID;

                        // pos and interItem are set only from an InterItem; a tip opened by typeid
                        // alone keeps the data's default pos.
                        if (m_item != null)
                        {
                            data.pos = m_item.mPosition;
                            data.interItem = m_item;
                        }

                        if (args.ContainsKey("buttons"))
                        {
                            data.btnList = (List<UtilButtonParam>)args["buttons"];
                        }

                        if (args.ContainsKey("InterGhost"))
                        {
                            data.otherIg = args["InterGhost"] as InterGhost;
                        }

                        if (roleEquipTips == null)
                        {
                            roleEquipTips = Global.AddWidget<RoleEquipTipsView>(tipsPanel_tf, RoleEquipTips_pref);
                            ChangePanelLayer(roleEquipTips.gameObject, 10);
                        }
                        else
                        {
                            roleEquipTips.gameObject.AFShow();
                        }

                        roleEquipTips.InitItemData(data);


                        // Comparison applies only to an item with a slot position. God-power
                        // equipment takes its slot from the sub type instead of the type id.
                        if (data.pos >= 0)
                        {
                            int equipPos = InterItemDef.GetEquipPosition(mTypeID);
                            if (InterItemDef.IsGodPowerEquip(mTypeID))
                            {
                                equipPos = InterItemDef.GetGodPowerEquipPos(temp._sub_type);
                            }

                            // 判断
                            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(equipPos) &&
                                equipPos != data.pos &&
                                !args.ContainsKey("IsMain"))
                            {
                                // Reached when the character wears something in that slot,
                                // equipPos differs from data.pos (so the shown item is not the
                                // worn one), and IsMain is absent. The new item moves to x 200 and
                                // the worn one sits at x -256.
                                InterItem usingItem = Global.mInterClient.mMainCharacter.mItems[equipPos] as InterItem;
                                roleEquipTips.transform.AFSetX(200);

                                UtilRoleEquipTipsData data_dress = new UtilRoleEquipTipsData();
                                data_dress.itemId = usingItem.mTypeID;
                                data_dress.pos = equipPos;
                                roleEquipTips.ShowCenterLine(false);

                                if (dressEquipTips == null)
                                {
                                    dressEquipTips = Global.AddWidget<RoleEquipTipsView>(tipsPanel_tf, RoleEquipTips_pref);
                                    ChangePanelLayer(dressEquipTips.gameObject, 20);
                                    // X is set only here at creation; no other shown code moves
                                    // this widget.
                                    dressEquipTips.transform.AFSetX(-256);
                                }
                                else
                                {
                                    dressEquipTips.gameObject.AFShow();
                                }
                                dressEquipTips.InitItemData(data_dress);


                                dressEquipTips.ShowCenterLine(true);
                            }
                            else
                            {
                                // Single-tip layout: the tip returns to x 0 with the centre line
                                // shown, and any earlier comparison tip is hidden.
                                roleEquipTips.transform.AFSetX(0);
                                roleEquipTips.ShowCenterLine(true);
                                if (dressEquipTips != null)
                                {
                                    dressEquipTips.gameObject.AFHide();
                                }
                            }
                        }
                        else
                        {
                            roleEquipTips.transform.AFSetX(0);
                            roleEquipTips.ShowCenterLine(true);
                            if (dressEquipTips != null)
                            {
                                dressEquipTips.gameObject.AFHide();
                            }
                        }
                    }
                }
                break;
        }

    }

    // ==================================================================
    // 关闭
    private void CloseTips(object param)
    {
        // Hides the container and each widget that exists; the widgets stay alive so the next
        // ShowTips can reuse them.
        GameObjectExpand.AFHide(tipsPanel_tf.gameObject);
        if (normalItemTips != null)
        {
            normalItemTips.gameObject.AFHide();
        }
        if (roleEquipTips != null)
        {
            roleEquipTips.gameObject.AFHide();
        }
        if (dressEquipTips != null)
        {
            dressEquipTips.gameObject.AFHide();
        }
    }

    // ==================================================================
   
    // 重置游戏数据
    private void ResetGameData(object param)
    {
        // A game-data reset closes any open tip the same way the close message does.
        CloseTips(null);
    }

    private void ChangePanelLayer(GameObject go, int add_depth)
    {
        // Child depths start from this panel's depth. With depth 5, add_depth 10 and three
        // UIPanels, the children get 15, 16 and 17. A widget with ten or more panels would
        // therefore reach the range of one added at 20.
        int m_indexDepth = gameObject.GetComponent<UIPanel>().depth;
        UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i].depth = m_indexDepth + add_depth + i;
        }
    }

    // ==================================================================
    // 关闭按钮点击事件
    public void CloseClick(GameObject go)
    {
    }

    // ==================================================================
    // 背景的点击事件
    public void BgClick(GameObject go)
    {
        // Clicking the backdrop closes the tips directly, without sending any message.
        CloseTips(null);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
