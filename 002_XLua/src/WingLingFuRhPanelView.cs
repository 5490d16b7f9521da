/*
 * Runs a two-slot panel: the left slot shows the item chosen when the panel opens, the right slot
 * shows an item picked in a separate selection panel, and a bottom bar shows two cost items with
 * shop prices. Init loads the left item data through the cached panel logic, creates
 * selectPanelData and draws every section through ShowPanelInfo. The selection panel's answer
 * arrives as the WingLianLingRuHeSelectRefresh message, which fills the right slot. The lock,
 * assist-choice and auto-buy property setters keep their toggle sprites and selectPanelData in
 * step, and RongHeClick turns the same flags into a message 203 request. A RefreshWingRhPanel
 * reply with nType and nResult both 1 reloads the left slot and empties the right one.
 */
using System;
using System.IO;
using DG.Tweening;
using InterMsg;
using item;
using LogicLibrary;
using UnityEngine;
using Wing;
using AllaNor;

public class WingLingFuRhPanelView : CustomBehavior
{
    /// <summary>
    /// Scene references are set in the inspector, and nothing in this class assigns them, so each
    /// one must be wired on the prefab or the first access to it throws.
    /// </summary>
    public GameObject close_go;
    public UISprite guaIconR1_spr;
    public UISprite guaIcon1_spr;
    public UISprite guaIcon2_spr;
    public GameObject costInfoL_go;
    public GameObject costInfoR_go;
    public GameObject suoIcon1_go;
    public GameObject suoIcon2_go;
    public UITexture costIconL_tex;
    public UITexture costIconR_tex;
    public GameObject help_go;
    public Transform item1_tf;
    public UILabel nameItem1_lbl;
    public UILabel attrNameL1_lbl;
    public UILabel attrNameL2_lbl;
    public GameObject addIconBg_go;
    public UILabel nameItem2_lbl;
    public Transform item2_tf;
    public GameObject gouR1_go;
    public UISprite gouR1_spr;
    public UILabel attrNameR1_lbl;
    public GameObject gouR2_go;
    public UISprite gouR2_spr;
    public UISprite guaIconR2_spr;
    public UILabel attrNameR2_lbl;
    public UILabel costNumL_lbl;
    public UISprite costIconL_spr;
    public Transform lItem_tf;
    public UILabel lItemName_lbl;
    public UILabel costNumR_lbl;
    public UISprite costIconR_spr;
    public Transform rItem_tf;
    public UILabel rItemName_lbl;
    public GameObject autoBuy_go;
    public UISprite autoBuyGou_spr;
    public GameObject rongHe_go;
    public GameObject maskClose_go;
    /// <summary>
    /// Prefab cloned into item1_tf or item2_tf when that anchor has no child yet; it must carry a
    /// WingLianLingRItemView component, because the code calls GetComponent on it without a null
    /// check.
    /// </summary>
    public GameObject fuItem;
    /// <summary>
    /// Copy of selectPanelData.selectPos, written in Init and again after a successful reply.
    /// </summary>
    public int targetPos;

    /// <summary>
    /// Lock toggle for slot 1. Turning it on forces lock 2 off through the backing field, so the
    /// other setter's logic does not run, and sets nLockAttr to 1. Turning it off sets nLockAttr to
    /// 0 only when lock 2 is also off. Example: lock 2 on, then set this true, gives lock 1 on,
    /// lock 2 off and nLockAttr 1.
    /// </summary>
    public bool GetSuoState1
    {
        get { return this.suoIsLock_1; } 
        set
        {
            this.suoIsLock_1 = value;
            var curSuoName = this.suoIsLock_1 ? suoIconName1 : suoIconName2;
            // suoIconName1 is the sprite for the locked state and suoIconName2 for the unlocked
            // state.
            this.suoIcon1_go.transform.GetComponent<UISprite>().spriteName = curSuoName;

            if (this.suoIsLock_1)
            {
                this.suoIsLock_2 = false;
                var curSuoName2 = this.suoIsLock_2 ? suoIconName1 : suoIconName2;
                this.suoIcon2_go.transform.GetComponent<UISprite>().spriteName = curSuoName2;
            }

            // The right cost block shows only while a lock is on and auto-buy is on. For example,
            // lock 1 on with auto-buy off keeps it hidden.
            this.costInfoR_go.SetActive((this.GetSuoState1 || this.GetSuoState2) && this.GetAutoIsSelect_3);

            if (this.suoIsLock_1)
            {
                this.selectPanelData.nLockAttr = 1;
            }

            if (this.suoIsLock_1 == false && this.GetSuoState2 == false)
            {
                this.selectPanelData.nLockAttr = 0;
            }
        }
    }

    /// <summary>
    /// Mirror of GetSuoState1 for slot 2. Turning it on clears lock 1 and sets nLockAttr to 2, so
    /// at most one lock is on after either setter turns a lock on.
    /// </summary>
    public bool GetSuoState2
    {
        get { return this.suoIsLock_2; }
        set
        {
            this.suoIsLock_2 = value;
            var curSuoName = this.suoIsLock_2 ? suoIconName1 : suoIconName2;
            this.suoIcon2_go.transform.GetComponent<UISprite>().spriteName = curSuoName;
            if (this.suoIsLock_2)
            {
                this.suoIsLock_1 = false;
                var curSuoName2 = this.suoIsLock_1 ? suoIconName1 : suoIconName2;
                this.suoIcon1_go.transform.GetComponent<UISprite>().spriteName = curSuoName2;
            }
            this.costInfoR_go.SetActive((this.GetSuoState1 || this.GetSuoState2) && this.GetAutoIsSelect_3);

            if (this.suoIsLock_2)
            {
                this.selectPanelData.nLockAttr = 2;
            }

            if (this.suoIsLock_2 == false && this.GetSuoState1 == false)
            {
                this.selectPanelData.nLockAttr = 0;
            }
        }
    }

    /// <summary>
    /// Assist-choice toggle for slot 1. The setter sets the slot 2 flag to the opposite value and
    /// updates both checkmark sprites, so after any call exactly one of the two flags is true.
    /// nAssistSelectAttr is written as 1 only when this flag becomes true.
    /// </summary>
    public bool GetAutoIsSelect_1
    {
        get { return this.autoIsSelect_1; }
        set
        {
            this.autoIsSelect_1 = value;
            this.gouR1_spr.gameObject.SetActive(this.autoIsSelect_1);
            this.autoIsSelect_2 = !this.GetAutoIsSelect_1;
            this.gouR2_spr.gameObject.SetActive(this.autoIsSelect_2);
            if (this.autoIsSelect_1)
            {
                this.selectPanelData.nAssistSelectAttr = 1;
            }

            if (this.autoIsSelect_1 == false && this.autoIsSelect_2 == false)
            {
                this.selectPanelData.nAssistSelectAttr = 0;
            }
        }
    }

    /// <summary>
    /// Mirror of GetAutoIsSelect_1. Setting this flag also sets the slot 1 flag to the opposite
    /// value, and nAssistSelectAttr becomes 2 when this flag is true.
    /// </summary>
    public bool GetAutoIsSelect_2
    {
        get { return this.autoIsSelect_2; }
        set
        {
            this.autoIsSelect_2 = value;
            this.gouR2_spr.gameObject.SetActive(this.autoIsSelect_2);
            this.autoIsSelect_1 = !this.GetAutoIsSelect_2;
            this.gouR1_spr.gameObject.SetActive(this.autoIsSelect_1);
            if (this.autoIsSelect_2)
            {
                this.selectPanelData.nAssistSelectAttr = 2;
            }

            if (this.autoIsSelect_1 == false && this.autoIsSelect_2 == false)
            {
                this.selectPanelData.nAssistSelectAttr = 0;
            }
        }
    }

    /// <summary>
    /// Auto-buy toggle. It shows the checkmark and the left cost block, shows the right cost block
    /// only while a lock is also on, and copies the flag into bSelectAutoBuy.
    /// </summary>
    public bool GetAutoIsSelect_3
    {
        get { return this.autoIsSelect_3; }
        set
        {
            this.autoIsSelect_3 = value;
            this.autoBuyGou_spr.gameObject.SetActive(this.autoIsSelect_3);
            this.costInfoL_go.SetActive(this.autoIsSelect_3);
            this.costInfoR_go.SetActive((this.GetSuoState1 || this.GetSuoState2) && this.GetAutoIsSelect_3);
            this.selectPanelData.bSelectAutoBuy = this.autoIsSelect_3;
        }
    }

    /// <summary>
    /// Draw order for the first display. RefreshPanelInfo is the variant used after a server reply.
    /// </summary>
    private void ShowPanelInfo()
    {
        ShowLeftPanelInfo();
        ShowRightPanelInfo();
        ShowDownInfo();
    }

    private void RefreshPanelInfo()
    {
        RefreshLeftPanelInfo();
        RefreshRightPanelInfo();
        RefreshDownInfo();
    }

    /// <summary>
    /// 左侧灵符栏
    /// </summary>
    private void ShowLeftPanelInfo()
    {
        // leftItemData must already be loaded, which Init does before calling ShowPanelInfo. The
        // name and icon come from selectInterItem's type id.
        var fuId = this.selectInterItem.mTypeID;
        var ownedNum = InterMsg.InterItemDef.GetItemNum(fuId);
        var param = new UtilItemParam();
        param.mParent = this.item1_tf;
        param.mTypeID = fuId;
        param.mZipNum = 0;

        // Reuses the view under the anchor when one exists, so repeated draws update it instead of
        // stacking new clones.
        if (this.item1_tf.childCount>0)
        {
            var itemObj = this.item1_tf.transform.GetChild(0).gameObject;
            if (itemObj != null)
            {
                itemObj.transform.GetComponent<WingLianLingRItemView>().InitShow(leftItemData,false);
            }

        }
        else
        {
            // Passing false to SetParent keeps the prefab's local position and scale under the
            // anchor instead of preserving its world placement.
            GameObject go = UnityEngine.GameObject.Instantiate(this.fuItem) as GameObject;
            go.name = this.fuItem.name;
            go.transform.SetParent(this.item1_tf, false);
            go.transform.GetComponent<WingLianLingRItemView>().InitShow(leftItemData, false);
        }

        itemdefDB item = JsonDB.Get_itemdefDB((int) fuId);
        var colorStr =  ColorFormatHelper.GetHexColorByQuality(item._quality);
        // The quality colour prefix plus "[-]" wraps the name in an NGUI colour tag, and "[-]"
        // closes it.
        this.nameItem1_lbl.text = colorStr + item._name + "[-]";

        // Setting both locks off with the second call leaves nLockAttr at 0. Icons, labels and
        // hexagram sprites are then hidden and are re-shown below only for the slots the item
        // actually has.
        GetSuoState1 = false;
        GetSuoState2 = false;
        GameObjectExpand.AFHide(this.suoIcon1_go);
        GameObjectExpand.AFHide(this.suoIcon2_go);
        this.attrNameL1_lbl.text = "";
        this.attrNameL2_lbl.text = "";

        GameObjectExpand.AFHide(this.guaIcon1_spr.gameObject);
        GameObjectExpand.AFHide(this.guaIcon2_spr.gameObject);

        var extraAttr = this.leftItemData.attrData;
        var extraData = this.leftItemData.extraData;
        // Only the first attribute entry with key 14 is used. kvList index 0 fills slot 1, index 1
        // fills slot 2, and later entries are ignored.
        for (int i = 0; i < extraAttr.attrInfoList.Count; i++)
        {
            var attrInfo = extraAttr.attrInfoList[i];
            if (attrInfo.key == 14)
            {
                for (int j = 0; j < attrInfo.kvList.Count; j++)
                {
                    if (j == 0)
                    {
                        GameObjectExpand.AFShow(this.suoIcon1_go);
                        var attrData = new LlingItemTipAttrData();
                        attrData.attrId = attrInfo.kvList[j].subKey;
                        attrData.attrValue = attrInfo.kvList[j].value;
                        // Label text comes from tip template WingLianLing_Tip_9, filled with the
                        // attribute's name and its formatted value.
                        this.attrNameL1_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));

                        // The slot 1 sprite comes from extraData: the code searches key-14
                        // parameter lists for the entry with subKey 1.
                        for (int k = 0; k < extraData.paramInfoList.Count; k++)
                        {
                            if (extraData.paramInfoList[k].key == 14)
                            {
                                for (int l = 0; l < extraData.paramInfoList[k].kvList.Count; l++)
                                {
                                    var paramInfo = extraData.paramInfoList[k].kvList[l];
                                    if (paramInfo.subKey == 1) //第一个卦位的数据
                                    {
                                        // A value that fails to parse, or a missing row, leaves
                                        // the icon hidden. The break exits only the inner loop, so
                                        // a later key-14 parameter list can still supply the icon.
                                        if (!int.TryParse(paramInfo.value, out var guaId))
                                            break;
                                        // Row id is guaId times 1000 plus 1. For example, guaId 12
                                        // gives row 12001.
                                        var grassArrayId = guaId * 1000 + 1;
                                        var guaDb = this.GetPanelLogic().GetGossipArrayDB(grassArrayId);
                                        if (guaDb == null)
                                            break;
                                        // Uses the third ';'-separated part of _stateIcon, so the
                                        // value must have at least three parts or indexing throws.
                                        // For example, "a;b;c" gives "c".
                                        var temp = guaDb._stateIcon.Split(';')[2];
                                        this.guaIcon1_spr.spriteName = temp;
                                        GameObjectExpand.AFShow(this.guaIcon1_spr.gameObject);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (j == 1)
                    {
                        GameObjectExpand.AFShow(this.suoIcon2_go);
                        var attrData = new LlingItemTipAttrData();
                        attrData.attrId = attrInfo.kvList[j].subKey;
                        attrData.attrValue = attrInfo.kvList[j].value;
                        this.attrNameL2_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));

                        for (int k = 0; k < extraData.paramInfoList.Count; k++)
                        {
                            if (extraData.paramInfoList[k].key == 14)
                            {
                                for (int l = 0; l < extraData.paramInfoList[k].kvList.Count; l++)
                                {
                                    var paramInfo = extraData.paramInfoList[k].kvList[l];
                                    if (paramInfo.subKey == 2) //第二个卦位的数据
                                    {
                                        if (!int.TryParse(paramInfo.value, out var guaId))
                                            break;
                                        var grassArrayId = guaId * 1000 + 1;
                                        var guaDb = this.GetPanelLogic().GetGossipArrayDB(grassArrayId);
                                        if (guaDb == null)
                                            break;
                                        var temp = guaDb._stateIcon.Split(';')[2];
                                        this.guaIcon2_spr.spriteName = temp;
                                        GameObjectExpand.AFShow(this.guaIcon2_spr.gameObject);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Stops after the first key-14 attribute entry, so a second entry with that key
                // never overrides the slots.
                break; //当前灵符已经添加了锁定属性，跳过后面的属性
            }
        }
    }

    /// <summary>
    /// Same drawing as ShowLeftPanelInfo, but it keeps the player's lock choice for any slot the
    /// reloaded item still has.
    /// </summary>
    private void RefreshLeftPanelInfo()
    {
        var fuId = this.selectInterItem.mTypeID;
        var ownedNum = InterMsg.InterItemDef.GetItemNum(fuId);
        var param = new UtilItemParam
        {
            mParent = this.item1_tf,
            mTypeID = fuId,
            mZipNum = 0
        };

        if (this.item1_tf.childCount > 0)
        {
            var itemObj = this.item1_tf.transform.GetChild(0).gameObject;
            if (itemObj != null)
            {
                itemObj.transform.GetComponent<WingLianLingRItemView>().InitShow(leftItemData, false);
            }
        }
        else
        {
            GameObject go = UnityEngine.GameObject.Instantiate(this.fuItem) as GameObject;
            go.name = this.fuItem.name;
            go.transform.SetParent(this.item1_tf, false);
            go.transform.GetComponent<WingLianLingRItemView>().InitShow(leftItemData, false);
        }

        itemdefDB item = JsonDB.Get_itemdefDB((int)fuId);
        var colorStr = ColorFormatHelper.GetHexColorByQuality(item._quality);
        this.nameItem1_lbl.text = colorStr + item._name + "[-]";

        // The current lock states are saved here because the reset setters below overwrite them.
        var load1 = GetSuoState1;
        var load2 = GetSuoState2;
        GetSuoState1 = false;
        GetSuoState2 = false;
        GameObjectExpand.AFHide(this.suoIcon1_go);
        GameObjectExpand.AFHide(this.suoIcon2_go);
        this.attrNameL1_lbl.text = "";
        this.attrNameL2_lbl.text = "";

        GameObjectExpand.AFHide(this.guaIcon1_spr.gameObject);
        GameObjectExpand.AFHide(this.guaIcon2_spr.gameObject);

        var extraAttr = this.leftItemData.attrData;
        var extraData = this.leftItemData.extraData;
        for (int i = 0; i < extraAttr.attrInfoList.Count; i++)
        {
            var attrInfo = extraAttr.attrInfoList[i];
            if (attrInfo.key == 14)
            {
                for (int j = 0; j < attrInfo.kvList.Count; j++)
                {
                    if (j == 0)
                    {
                        GameObjectExpand.AFShow(this.suoIcon1_go);
                        // A lock is restored only when the slot exists on the new item. Example:
                        // lock 2 was on but the new item has one locked attribute, so lock 2 stays
                        // off and nLockAttr stays 0.
                        GetSuoState1 = load1;
                        var attrData = new LlingItemTipAttrData();
                        attrData.attrId = attrInfo.kvList[j].subKey;
                        attrData.attrValue = attrInfo.kvList[j].value;
                        this.attrNameL1_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));

                        for (int k = 0; k < extraData.paramInfoList.Count; k++)
                        {
                            if (extraData.paramInfoList[k].key == 14)
                            {
                                for (int l = 0; l < extraData.paramInfoList[k].kvList.Count; l++)
                                {
                                    var paramInfo = extraData.paramInfoList[k].kvList[l];
                                    if (paramInfo.subKey == 1) //第一个卦位的数据
                                    {
                                        if (!int.TryParse(paramInfo.value, out var guaId))
                                            break;
                                        var grassArrayId = guaId * 1000 + 1;
                                        var guaDb = this.GetPanelLogic().GetGossipArrayDB(grassArrayId);
                                        if (guaDb == null)
                                            break;
                                        var temp = guaDb._stateIcon.Split(';')[2];
                                        this.guaIcon1_spr.spriteName = temp;
                                        GameObjectExpand.AFShow(this.guaIcon1_spr.gameObject);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (j == 1)
                    {
                        GameObjectExpand.AFShow(this.suoIcon2_go);
                        GetSuoState2 = load2;
                        var attrData = new LlingItemTipAttrData();
                        attrData.attrId = attrInfo.kvList[j].subKey;
                        attrData.attrValue = attrInfo.kvList[j].value;
                        this.attrNameL2_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));

                        for (int k = 0; k < extraData.paramInfoList.Count; k++)
                        {
                            if (extraData.paramInfoList[k].key == 14)
                            {
                                for (int l = 0; l < extraData.paramInfoList[k].kvList.Count; l++)
                                {
                                    var paramInfo = extraData.paramInfoList[k].kvList[l];
                                    if (paramInfo.subKey == 2) //第二个卦位的数据
                                    {
                                        if (!int.TryParse(paramInfo.value, out var guaId))
                                            break;
                                        GetPanelLogic().MyDebugLog("Item==卦位Id==" + guaId);
                                        var grassArrayId = guaId * 1000 + 1;
                                        var guaDb = this.GetPanelLogic().GetGossipArrayDB(grassArrayId);
                                        if (guaDb == null)
                                            break;
                                        var temp = guaDb._stateIcon.Split(';')[2];
                                        this.guaIcon2_spr.spriteName = temp;
                                        GameObjectExpand.AFShow(this.guaIcon2_spr.gameObject);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                break; //当前灵符已经添加了锁定属性，跳过后面的属性
            }
        }
    }

    /// <summary>
    /// 右侧灵符栏
    /// </summary>
    private void ShowRightPanelInfo()
    {
        this.GetAutoIsSelect_1 = false;
        this.GetAutoIsSelect_2 = false;

        // Empty state shown until an item is picked: the placeholder text from tip
        // WingLianLing_Tip_10 and the add background. The item anchor is hidden.
        this.nameItem2_lbl.text = Global.GetTip("WingLianLing_Tip_10");
        GameObjectExpand.AFShow(this.addIconBg_go);

        GameObjectExpand.AFHide(this.gouR1_go);
        GameObjectExpand.AFHide(this.gouR2_go);
        GameObjectExpand.AFHide(this.guaIconR1_spr.gameObject);
        GameObjectExpand.AFHide(this.guaIconR2_spr.gameObject);
        this.attrNameR1_lbl.text = "";
        this.attrNameR2_lbl.text = "";

        GameObjectExpand.AFHide(this.item2_tf.gameObject);

        // rightItemData is set only by SelectLingFuRefreshShow, so on the first draw from Init
        // this branch is normally skipped.
        if (this.rightItemData != null) //有数据更新
        {
            var fuId = this.rightItemData.dataItem.mTypeID;
            itemdefDB item = JsonDB.Get_itemdefDB((int)fuId);
            var colorStr = ColorFormatHelper.GetHexColorByQuality(item._quality);
            this.nameItem2_lbl.text = colorStr + item._name + "[-]";

            GameObjectExpand.AFHide(this.addIconBg_go);
            GameObjectExpand.AFShow(this.item2_tf.gameObject);
            if (this.item2_tf.childCount > 0)
            {
                var itemObj = this.item2_tf.transform.GetChild(0).gameObject;
                if (itemObj != null)
                {
                    // Clicking the right item reopens the selection panel. It passes a new data
                    // object that carries only message id, type and selectPos, not the lock or
                    // assist values held in selectPanelData.
                    itemObj.transform.GetComponent<WingLianLingRItemView>().InitShow(this.rightItemData, false, delegate
                    {
                        //打开选择灵符显示
                        var param = new WingLianLingSelectPanelData();
                        param.msgId = 203;
                        param.msgId_Type = 1;
                        param.selectPos = selectPanelData.selectPos;
                        UIManager.GetInstance().Open("winglingfuselectpanel", param, 1000);


                    });
                }
            }
            else
            {
                GameObject go = UnityEngine.GameObject.Instantiate(this.fuItem) as GameObject;
                go.name = this.fuItem.name;
                go.transform.SetParent(this.item2_tf, false);
                go.transform.GetComponent<WingLianLingRItemView>().InitShow(this.rightItemData, false, delegate
                {
                    //打开选择灵符显示
                    var param = new WingLianLingSelectPanelData();
                    param.msgId = 203;
                    param.msgId_Type = 1;
                    param.selectPos = selectPanelData.selectPos;
                    UIManager.GetInstance().Open("winglingfuselectpanel", param, 1000);


                });
            }

            // Uses the same key-14 layout as the left side. Slots 1 and 2 show their checkmark
            // objects instead of lock icons.
            var extraAttr = this.rightItemData.attrData;
            for (int i = 0; i < extraAttr.attrInfoList.Count; i++)
            {
                var attrInfo = extraAttr.attrInfoList[i];
                if (attrInfo.key == 14)
                {
                    for (int j = 0; j < attrInfo.kvList.Count; j++)
                    {
                        if (j == 0)
                        {
                            GameObjectExpand.AFShow(this.gouR1_go);
                            var attrData = new LlingItemTipAttrData();
                            attrData.attrId = attrInfo.kvList[j].subKey;
                            attrData.attrValue = attrInfo.kvList[j].value;
                            this.attrNameR1_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));

                            // With no hexagram icon, the label sits at x 122, matching
                            // fuZhuAttrInitPos. It moves to 156 below when an icon is found.
                            var tempPos = this.attrNameR1_lbl.transform.localPosition;
                            tempPos.x = 122f; //这里因为灵符图标不显示，属性栏的位置修改到左边
                            this.attrNameR1_lbl.transform.localPosition = tempPos;

                        }
                        else if (j == 1)
                        {
                            GameObjectExpand.AFShow(this.gouR2_go);
                            var attrData = new LlingItemTipAttrData();
                            attrData.attrId = attrInfo.kvList[j].subKey;
                            attrData.attrValue = attrInfo.kvList[j].value;
                            this.attrNameR2_lbl.text = Global.GetTip("WingLianLing_Tip_9", Global.GetAttributeName(attrData.attrId), Global.GetAttributeNum(attrData.attrId, attrData.attrValue));

                            var tempPos = this.attrNameR2_lbl.transform.localPosition;
                            tempPos.x = 122f; //这里因为灵符图标不显示，属性栏的位置修改到左边
                            this.attrNameR2_lbl.transform.localPosition = tempPos;

                        }
                    }
                    break;
                }
            }

            // Slot 1 becomes the default assist choice whenever a right item exists, which also
            // writes nAssistSelectAttr 1, even if the item has no key-14 attributes.
            this.GetAutoIsSelect_1 = true;
            // gouR1_go being active is used as the marker that slot 1 was filled above, so the
            // icon lookup runs only for slots that exist.
            if (this.gouR1_go.activeSelf)
            {
                var temp = "";
                var extraData = this.rightItemData.extraData;
                for (int k = 0; k < extraData.paramInfoList.Count; k++)
                {
                    if (extraData.paramInfoList[k].key == 14)
                    {
                        for (int l = 0; l < extraData.paramInfoList[k].kvList.Count; l++)
                        {
                            var paramInfo = extraData.paramInfoList[k].kvList[l];
                            if (paramInfo.subKey == 1) //第一个卦位的数据
                            {
                                if (!int.TryParse(paramInfo.value, out var guaId))
                                    break;
                                GetPanelLogic().MyDebugLog("Item==卦位Id==" + guaId);
                                var grassArrayId = guaId * 1000 + 1;
                                var guaDb = this.GetPanelLogic().GetGossipArrayDB(grassArrayId);
                                if (guaDb == null)
                                    break;
                                temp = guaDb._stateIcon.Split(';')[2];
                                this.guaIconR1_spr.spriteName = temp;
                                GameObjectExpand.AFShow(this.guaIconR1_spr.gameObject);

                                var tempPos = this.attrNameR1_lbl.transform.localPosition;
                                // Shifts the label right to leave room for the icon now shown,
                                // matching fuZhuAttrTargetPos.
                                tempPos.x = 156f;
                                this.attrNameR1_lbl.transform.localPosition = tempPos;
                                break;
                            }
                        }
                        // Unlike the left side, this stops after the first key-14 parameter list,
                        // even if that list had no subKey 1 entry.
                        break;
                    }
                }
            }

            if (this.gouR2_go.activeSelf)
            {
                var temp = "";
                var extraData = this.rightItemData.extraData;
                for (int k = 0; k < extraData.paramInfoList.Count; k++)
                {
                    if (extraData.paramInfoList[k].key == 14)
                    {
                        for (int l = 0; l < extraData.paramInfoList[k].kvList.Count; l++)
                        {
                            var paramInfo = extraData.paramInfoList[k].kvList[l];
                            if (paramInfo.subKey == 2) //第二个卦位的数据
                            {
                                if (!int.TryParse(paramInfo.value, out var guaId))
                                    break;
                                GetPanelLogic().MyDebugLog("Item==卦位Id==" + guaId);
                                var grassArrayId = guaId * 1000 + 1;
                                var guaDb = this.GetPanelLogic().GetGossipArrayDB(grassArrayId);
                                if (guaDb == null)
                                    break;
                                temp = guaDb._stateIcon.Split(';')[2];
                                this.guaIconR2_spr.spriteName = temp;
                                GameObjectExpand.AFShow(this.guaIconR2_spr.gameObject);

                                var tempPos = this.attrNameR2_lbl.transform.localPosition;
                                tempPos.x = 156f;
                                this.attrNameR2_lbl.transform.localPosition = tempPos;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears rightItemData, so RongHeClick shows the alert until a new item is picked. The old
    /// child under item2_tf is only hidden, not destroyed, and is reused on the next draw.
    /// </summary>
    private void RefreshRightPanelInfo()
    {
        this.GetAutoIsSelect_1 = false;
        this.GetAutoIsSelect_2 = false;
        this.rightItemData = null; //右侧灵符值为空

        this.nameItem2_lbl.text = Global.GetTip("WingLianLing_Tip_10");
        GameObjectExpand.AFShow(this.addIconBg_go);

        GameObjectExpand.AFHide(this.gouR1_go);
        GameObjectExpand.AFHide(this.gouR2_go);
        GameObjectExpand.AFHide(this.guaIconR2_spr.gameObject);
        GameObjectExpand.AFHide(this.guaIconR1_spr.gameObject);
        this.attrNameR1_lbl.text = "";
        this.attrNameR2_lbl.text = "";

        GameObjectExpand.AFHide(this.item2_tf.gameObject);
    }

    /// <summary>
    /// 下边栏
    /// </summary>
    private void ShowDownInfo()
    {
        // Looks up the symbol row by the left item's type id. With no row, the bottom bar keeps
        // whatever it showed before.
        var symbol = GetPanelLogic().GetSymbolDB(this.selectInterItem.mTypeID);
        if (symbol != null)
        {
            // _costInfo4 holds two "id;count" pairs joined by '|'. For example, "101;2|102;5"
            // gives left item 101 with count 2 and right item 102 with count 5. Both halves must
            // exist and each must have two ';' parts, or indexing throws.
            var costInfo4Array = symbol._costInfo4.Split('|');
            var costInfo4LArray = costInfo4Array[0].Split(';');
            if (int.TryParse(costInfo4LArray[0], out var lItemId) && int.TryParse(costInfo4LArray[1], out var lItemNum))
            {
                var ownedNum = InterMsg.InterItemDef.GetItemNum(lItemId);
                var param = new UtilItemParam();
                param.mParent = this.lItem_tf;//item挂那个父物体，而且父物体下不需要有其他物体
                param.mTypeID = lItemId;
                param.mZipNum = lItemNum;
                param.freshNum = true;
                param.ShowNumInBag = true;//显示已拥有数量"/"后边的数据
                // Updates the existing PubItemView under the anchor. If there is none, it sends
                // BUILDPUBLICITEM with a param whose mParent is this anchor.
                if (this.lItem_tf.childCount > 0)
                {
                    GameObject prefabGo = this.lItem_tf.GetChild(0)?.gameObject;
                    if (prefabGo != null)
                    {
                        prefabGo.GetComponent<PubItemView>().Create(param);
                        if (!prefabGo.activeSelf) GameObjectExpand.AFShow(prefabGo);
                    }
                }
                else
                {
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                }

                itemdefDB item2 = JsonDB.Get_itemdefDB(lItemId);
                var colorStr2 = ColorFormatHelper.GetHexColorByQuality(item2._quality);
                this.lItemName_lbl.text = colorStr2 + item2._name + "[-]";

                // Without a shop row for the item, the cost icon and price label keep their
                // previous values.
                var shopItem = GetPanelLogic().GetShop_ItemDB((int)lItemId);
                if (shopItem != null)
                {
                    var temp = shopItem._moneyicon.ToString();
                    // Uses the atlas sprite when the atlas has one with that name. Otherwise it
                    // loads a texture from the goods icon path and blanks the sprite so only the
                    // texture shows.
                    if (this.costIconL_spr.atlas != null && this.costIconL_spr.atlas.GetSprite(temp) != null)
                    {
                        this.costIconL_spr.spriteName = temp;
                        GameObjectExpand.AFHide(this.costIconL_tex.gameObject);
                    }
                    else
                    {
                        UITextureParam param2 = new UITextureParam(this.costIconL_tex.gameObject);
                        param2.texturePath = AssetsManager.data_GoodIconPath + temp;
                        param2.texture = this.costIconL_tex;
                        UITextureManager.Instance.LoadTexture(param2);
                        GameObjectExpand.AFShow(this.costIconL_tex.gameObject);
                        this.costIconL_spr.spriteName = "";
                    }
                    this.costNumL_lbl.text = shopItem._price.ToString();
                }
            }

            // Right half of the cost string. It is drawn the same way into the rItem and costIconR
            // widgets.
            var costInfo4RArray = costInfo4Array[1].Split(';');
            if (int.TryParse(costInfo4RArray[0], out var rItemId) && int.TryParse(costInfo4RArray[1], out var rItemNum))
            {
                var ownedNum = InterMsg.InterItemDef.GetItemNum(rItemId);
                var param = new UtilItemParam();
                param.mParent = this.rItem_tf;//item挂那个父物体，而且父物体下不需要有其他物体
                param.mTypeID = rItemId;
                param.mZipNum = rItemNum;
                param.freshNum = true;
                param.ShowNumInBag = true;//显示已拥有数量"/"后边的数据
                if (this.rItem_tf.childCount > 0)
                {
                    GameObject prefabGo = this.rItem_tf.GetChild(0)?.gameObject;
                    if (prefabGo != null)
                    {
                        prefabGo.GetComponent<PubItemView>().Create(param);
                        if (!prefabGo.activeSelf) GameObjectExpand.AFShow(prefabGo);
                    }
                }
                else
                {
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param, true);
                }

                itemdefDB item2 = JsonDB.Get_itemdefDB(rItemId);
                var colorStr2 = ColorFormatHelper.GetHexColorByQuality(item2._quality);
                this.rItemName_lbl.text = colorStr2 + item2._name + "[-]";

                var shopItem = GetPanelLogic().GetShop_ItemDB((int)rItemId);
                if (shopItem != null)
                {
                    var temp = shopItem._moneyicon.ToString();
                    if (this.costIconR_spr.atlas != null && this.costIconR_spr.atlas.GetSprite(temp) != null)
                    {
                        this.costIconR_spr.spriteName = temp;
                        GameObjectExpand.AFHide(this.costIconR_tex.gameObject);
                    }
                    else
                    {
                        UITextureParam param2 = new UITextureParam(this.costIconR_tex.gameObject);
                        param2.texturePath = AssetsManager.data_GoodIconPath + temp;
                        param2.texture = this.costIconR_tex;
                        UITextureManager.Instance.LoadTexture(param2);
                        GameObjectExpand.AFShow(this.costIconR_tex.gameObject);
                        this.costIconR_spr.spriteName = "";
                    }
                    this.costNumR_lbl.text = shopItem._price.ToString();
                }
            }
        }
    }

    private void RefreshDownInfo()
    {

    }

    /// <summary>
    /// Name passed to UIManager.Close by ClosePanel.
    /// </summary>
    public const string panelName = "winglingfurhpanel";
    /// <summary>
    /// Help page id shown by HelpClick.
    /// </summary>
    public const int helpId = 247;
    public const string suoIconName1 = "img_suo3";
    public const string suoIconName2 = "img_suo4";
    /// <summary>
    /// Message name this panel listens on for the selection panel's chosen position.
    /// </summary>
    public const string WingLianLingRuHeSelectRefresh = "WingLianLingRuHeSelectRefresh";
    public const int fuZhuAttrInitPos = 122;//当灵符的右侧显示空数据时的左侧属性显示位置
    public const int fuZhuAttrTargetPos = 156;//当灵符的左侧显示有数据时的左侧属性显示位置

    /// <summary>
    /// Filled on first use by GetPanelLogic.
    /// </summary>
    LogicLibrary.WingLianLingPanelLogic panelLogic = null;
    /// <summary>
    /// Item the panel was opened for. Its mPosition picks the left slot's data.
    /// </summary>
    InterMsg.InterItem selectInterItem;
    /// <summary>
    /// Position of the left item, used again to reload the left data after a successful reply.
    /// </summary>
    public int mPosition = 0;

    LianLingItemData leftItemData = null;
    /// <summary>
    /// Null until a selection arrives, and set back to null after a successful reply. RongHeClick
    /// checks it before sending.
    /// </summary>
    LianLingItemData rightItemData = null;

    bool suoIsLock_1 = false;//卦位1锁定状态
    bool suoIsLock_2 = false;

    /// <summary>
    /// Kept opposite to autoIsSelect_2 by both setters.
    /// </summary>
    bool autoIsSelect_1 = false;//柱位1选择状态，自动和手动都用这里
    bool autoIsSelect_2 = false;

    bool autoIsSelect_3 = false;//自动购买
    /// <summary>
    /// Recreated in Init and after each successful reply. The lock, assist and auto-buy setters
    /// write into it, so it must exist before any of them runs, and AddIconBgClick hands it to the
    /// selection panel.
    /// </summary>
    WingLianLingSelectPanelData selectPanelData;

    /// <summary>
    /// Each handler replaces any earlier onClick on that object, because it is an assignment and
    /// not an added delegate.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.help_go).onClick = HelpClick;
        UIEventListener.Get(this.addIconBg_go).onClick = AddIconBgClick;
        UIEventListener.Get(this.suoIcon1_go).onClick = SuoIcon1Click;
        UIEventListener.Get(this.suoIcon2_go).onClick = SuoIcon2Click;
        UIEventListener.Get(this.gouR1_go).onClick = GouR1Click;
        UIEventListener.Get(this.gouR2_go).onClick = GouR2Click;
        UIEventListener.Get(this.autoBuy_go).onClick = AutoBuyClick;
        UIEventListener.Get(this.rongHe_go).onClick = RongHeClick;
        UIEventListener.Get(this.maskClose_go).onClick = MaskCloseClick;
        UIEventListener.Get(this.close_go).onClick = CloseClick;
    }

    /// <summary>
    /// Message listeners are added in Awake and removed in OnDestroy. Without the removal, a later
    /// message would call into a destroyed view.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(WingLianLingRuHeSelectRefresh, SelectLingFuRefreshShow);
        MsgDispatch.AddListener("RefreshWingRhPanel", OperateBackRefresh);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(WingLianLingRuHeSelectRefresh, SelectLingFuRefreshShow);
        MsgDispatch.RemoveListener("RefreshWingRhPanel", OperateBackRefresh);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// param must be an InterMsg.InterItem. Any other value becomes null through the cast and
    /// throws when mPosition is read. selectPanelData is created before ShowPanelInfo because the
    /// setters called during drawing write into it.
    /// </summary>
    public override void Init(object param)
    {
        var itemParam = param as InterMsg.InterItem;
        this.selectInterItem = itemParam;
        this.mPosition = this.selectInterItem.mPosition;
        //刷新左侧信息，默认玩家指定的灵符位置信息
        this.leftItemData = GetPanelLogic().GetLianLingItemData(mPosition);
        this.selectPanelData = new WingLianLingSelectPanelData();
        this.selectPanelData.selectPos = this.selectInterItem.mPosition;
        this.targetPos = this.selectPanelData.selectPos;

        ShowPanelInfo();
    }

    /// <summary>
    /// Server reply handler. It redraws only when both nType and nResult equal 1, and other replies
    /// are ignored.
    /// </summary>
    private void OperateBackRefresh(object param = null)
    {
        if (param == null)
        {
            return;
        }
        // If param is of another type, the cast yields null and reading nType throws.
        var backParam = param as S_C_SpiritSymbolFusionTransform;
        if (backParam.nType == 1 && backParam.nResult == 1)
        {
            // If no data comes back for the same position, the old leftItemData and
            // selectInterItem are kept.
            var newLeft = GetPanelLogic().GetLianLingItemData(this.mPosition);
            if (newLeft != null)
            {
                this.leftItemData = newLeft;
                this.selectInterItem = this.leftItemData.dataItem;
            }

            // A new data object drops the previous selection values. RefreshLeftPanelInfo then
            // writes the kept lock states back through the setters, and RefreshRightPanelInfo
            // resets the assist choice.
            this.selectPanelData = new WingLianLingSelectPanelData();
            this.selectPanelData.selectPos = this.selectInterItem.mPosition;
            this.targetPos = this.selectPanelData.selectPos;

            RefreshPanelInfo();
        }
    }

    /// <summary>
    /// Handles the selection panel's answer. param's string form is the chosen position; for
    /// example, "3" loads the data at position 3.
    /// </summary>
    private void SelectLingFuRefreshShow(object param = null)
    {
        if (param == null)
        {
            return;
        }

        // A non-numeric param keeps the previous right item but still redraws. If the lookup
        // returns null, the right side is drawn in its empty state.
        if (int.TryParse(param.ToString(), out int targetpos))
        {
            var rItemData = GetPanelLogic().GetLianLingItemData(targetpos);
            this.rightItemData = rItemData;
        }

        ShowRightPanelInfo();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Resolves the logic model once from ModelManager and reuses it on later calls.
    /// </summary>
    private LogicLibrary.WingLianLingPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.WingLianLingPanelLogic>() as LogicLibrary.WingLianLingPanelLogic;
        }
        return panelLogic;
    }

    /// <summary>
    /// Forwards the argument array unchanged to the panel logic's SendMsg.
    /// </summary>
    void SendMsg(params object[] param)
    {
        this.GetPanelLogic().SendMsg(param);
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    public void SuoIcon1Click(GameObject go)
    {
        PlaySound();
        this.GetSuoState1 = !this.GetSuoState1;
    }

    public void SuoIcon2Click(GameObject go)
    {
        PlaySound();
        this.GetSuoState2 = !this.GetSuoState2;
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpId);
    }

    /// <summary>
    /// Opens the selection panel with selectPanelData itself, after setting its message id and
    /// type, so the current lock and assist values travel with it.
    /// </summary>
    public void AddIconBgClick(GameObject go)
    {
        PlaySound();
        //打开选择灵符显示

        this.selectPanelData.msgId = 203;
        this.selectPanelData.msgId_Type = 1;
        UIManager.GetInstance().Open("winglingfuselectpanel", this.selectPanelData, 1000);
    }

    /// <summary>
    /// Acts only when slot 1 is not already chosen, so clicking the checked box does nothing and
    /// one assist slot always stays chosen.
    /// </summary>
    public void GouR1Click(GameObject go)
    {
        PlaySound();
        if (!this.GetAutoIsSelect_1)
        {
            this.GetAutoIsSelect_1 = !this.GetAutoIsSelect_1;
        }
    }

    public void GouR2Click(GameObject go)
    {
        PlaySound();
        if (!this.GetAutoIsSelect_2)
        {
            this.GetAutoIsSelect_2 = !this.GetAutoIsSelect_2;
        }
    }

    public void AutoBuyClick(GameObject go)
    {
        PlaySound();
        this.GetAutoIsSelect_3 = !this.GetAutoIsSelect_3;
    }

    /// <summary>
    /// Rebuilds the slot indices from the flags: 1 or 2 for the chosen slot, 0 for none. Lock 1 is
    /// checked first, though the setters keep at most one lock on after a lock is turned on.
    /// </summary>
    public void RongHeClick(GameObject go)
    {
        PlaySound();
        if (this.rightItemData != null)
        {
            var autoSelectAttrIndex = 0;
            if (this.GetAutoIsSelect_1)
            {
                autoSelectAttrIndex = 1;
            }
            else if (this.GetAutoIsSelect_2)
            {
                autoSelectAttrIndex = 2;
            }
            var lockAttrIndex = 0;
            if (this.GetSuoState1)
            {
                lockAttrIndex = 1;
            }
            else if (this.GetSuoState2)
            {
                lockAttrIndex = 2;
            }

            // Argument order: message id 203, type 1, left position, right position, assist index,
            // lock index, auto-buy flag.
            this.SendMsg(203, 1,this.leftItemData.dataItem.mPosition,this.rightItemData.dataItem.mPosition, autoSelectAttrIndex,lockAttrIndex,this.GetAutoIsSelect_3);//融合
        }
        else
        {
            // Without a right item, no request is sent and tip WingLianLing_Tip_24 is shown.
            Global.Alert(Global.GetTip("WingLianLing_Tip_24"), false);
        }
    }

    /// <summary>
    /// Closes like CloseClick but without playing the click sound.
    /// </summary>
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
