/*
 * Drives a quantity picker panel that either decomposes or compounds one item, chosen by nType.
 * Init reads the item id, type, maximum, a price string and a starting count from a dictionary,
 * resets the step buttons and calls SetUI to lay out the variant and request a shared background.
 * The Num property is the only place that computes the total price, so every add, minus, max and
 * keyboard change flows through it. The confirm button sends the count to CardSystemViewData, and
 * every close path, the confirm one included, posts CardResolveCloseBtn.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;    // 用这个命名空间生成的协议类，用来发送协议
using DataLibrary;

public class SolvePanelView : CustomBehavior
{
    #region AutoGenerateScript
    public GameObject mask_go;
    public UILabel allPrice_lbl;
    public UILabel title_lbl;
    public UILabel countTitle_lbl;
    public GameObject setCount_go;
    public GameObject add_go;
    public GameObject max_go;
    public GameObject minus_go;
    public UILabel num_lbl;
    public UITexture priceIcon_tex;
    public UISprite priceIcon_spr;
    public UILabel priceDesc_lbl;
    public GameObject r_go;
    public UILabel rBtn_lbl;
    public GameObject l_go;
    public UILabel lBtn_lbl;
    public Transform bg_tf;
    public GameObject compound_go;
    public Transform item_tf;
    public UILabel haveNum_lbl;
    public UILabel name_lbl;
    #endregion

    /// <summary>
    /// Selected count; written through Num so the label and total stay in step, though
    /// SetKeyboardStatus reads the field directly.
    /// </summary>
    private int num;
    private int nType;
    /// <summary>
    /// Upper bound from nMax; SetKeyboardStatus also uses it to decide whether the step buttons are
    /// usable at all.
    /// </summary>
    private int max;
    private int itemId;
    private int priceId;
    /// <summary>
    /// Per-unit price taken from the second part of nStr.
    /// </summary>
    private int cost;
    private int allPrice;
    /// <summary>
    /// Setting recomputes the total as cost times count, e.g. cost 20 and Num 3 put 60 in
    /// allPrice_lbl; cost must already be set, or the total uses its old value.
    /// </summary>
    public int Num
    {
        get
        {
            return this.num;
        }
        set
        {
            this.num = value;
            num_lbl.text = num.ToString();
            allPrice = cost * num;
            allPrice_lbl.text = allPrice.ToString();
        }
    }

    private void OnClickClose()
    {
        MsgDispatch.SendMsg("CardResolveCloseBtn", "");
    }

    /// <summary>
    /// Type 1 is the decomposition layout: count title shown, count block raised to y 12 and the
    /// compound area hidden. Any other value is treated as compound: count block lowered to y -18
    /// and the compound area shown with the item icon, the bag count and the quality-coloured name
    /// from itemdef. Both branches request the shared background with their own title and size
    /// arguments and pass OnClickClose as its close callback.
    /// </summary>
    private void SetUI(int type)
    {
        // 背景
        if (type == 1)  // 分解
        {
            countTitle_lbl.text = Global.GetTip("C_R_T2");
            setCount_go.transform.AFSetY(12f);
            compound_go.AFHide();
            priceDesc_lbl.text = Global.GetTip("C_R_T");

            var param = PubBgPrefabView.BuildPubBgPrefabParam(
                Global.GetTip("C_RESOLVE"), 
                bg_tf, 
                OnClickClose, 
                PubBgPrefabType.BgType1, 
                642, 
                392);
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
        }
        else
        {
            countTitle_lbl.text = "";
            var param = PubBgPrefabView.BuildPubBgPrefabParam(
                Global.GetTip("C_COMPOUND"),
                bg_tf,
                OnClickClose,
                PubBgPrefabType.BgType1,
                614,
                354);
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
            setCount_go.transform.AFSetY(-18f);
            compound_go.AFShow();
            priceDesc_lbl.text = Global.GetTip("C_C_T");

            CreateItem(itemId);
            haveNum_lbl.text = Global.GetTip("M_R_F_P_D_11532", InterMsg.InterItemDef.GetItemNumInBag(itemId));

            var iDB = JsonDB.Get_itemdefDB(itemId);
            name_lbl.text = EquipUtil.GetEffectLabelColor(iDB._quality) + iDB._name;

        }
    }

    /// <summary>
    /// Reuses the PubItemView on the first child of item_tf when one exists, so repeated SetInfo
    /// calls refresh the icon instead of asking CreatPubItem for another.
    /// </summary>
    private void CreateItem(int itemId)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        param.mTypeID = itemId;
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    /// <summary>
    /// The keyboard result arrives as a boxed int. Zero, negative or unchanged values are ignored,
    /// while values above max are kept and then coloured differently by SetKeyboardStatus.
    /// </summary>
    private void CompleteEnter(object param)
    {
        int i = (int)param;
        if(Num != i && i > 0)
        {
            Num = i;
            SetKeyboardStatus();
        }
    }

    /// <summary>
    /// Clamps the count to max and refreshes the buttons.
    /// </summary>
    private void MaxInputAlert(object param)
    {
        Num = max;
        SetKeyboardStatus();
    }

    /// <summary>
    /// With max above 1, add and max are greyed and disabled once num reaches max, and minus once
    /// num is 1; e.g. max 5 and num 5 leave only minus active. With max of 1 or less all three are
    /// disabled. The count label uses the default colour while num is within max and another colour
    /// from ColorFormatHelper when it exceeds it.
    /// </summary>
    private void SetKeyboardStatus()          // 设置已选数量
    {
        if (max > 1)
        {
            bool hasAdd = num < max; 
            bool hasMinus = num > 1;

            Global.SetGreyRecursively(add_go, !hasAdd);
            Global.SetGreyRecursively(minus_go, !hasMinus);
            Global.SetGreyRecursively(max_go, !hasAdd);
            minus_go.GetComponent<BoxCollider>().enabled = hasMinus;
            add_go.GetComponent<BoxCollider>().enabled = hasAdd;
            max_go.GetComponent<BoxCollider>().enabled = hasAdd;
        }
        else
        {
            Global.SetGreyRecursively(add_go.gameObject,  true);
            Global.SetGreyRecursively(minus_go.gameObject, true);
            Global.SetGreyRecursively(max_go.gameObject, true);
            minus_go.GetComponent<BoxCollider>().enabled = false;
            add_go.GetComponent<BoxCollider>().enabled = false;
            max_go.GetComponent<BoxCollider>().enabled = false;
        }

        if (num <= max)
        {
            num_lbl.color = ColorFormatHelper.GetDefaultColor();
        }
        else
        {
            num_lbl.color = ColorFormatHelper.GetEnoughColor(false, true);
        }

        // ui表现
        num_lbl.text = num.ToString();
    }
    
    /// <summary>
    /// param must be a Dictionary&lt;string, object&gt;. Each key is optional, and a missing one
    /// keeps the earlier value. nStr is split on ';' into a price id and a per-unit cost, e.g.
    /// "5;20" gives priceId 5 and cost 20. It is read before nNum so that Num computes the total
    /// with the new cost.
    /// </summary>
    public override void Init(object param)
    {
        var cparam = param as Dictionary<string, object>;
        if (cparam.ContainsKey("itemId"))
        {
            itemId = System.Convert.ToInt32(cparam["itemId"]);
        }
        if (cparam.ContainsKey("nType"))
        {
            nType = System.Convert.ToInt32(cparam["nType"]);
        }
        if (cparam.ContainsKey("nMax"))
        {
            max = System.Convert.ToInt32(cparam["nMax"]);
        }
        if (cparam.ContainsKey("nStr"))
        {
            var str = cparam["nStr"].ToString().Split(';');
            Global.SetPrice(str[0], "", priceIcon_spr, priceIcon_tex, allPrice_lbl);
            priceId = int.Parse(str[0]);
            cost = int.Parse(str[1]);
        }
        if(cparam.ContainsKey("nNum"))
        {
            Num = System.Convert.ToInt32(cparam["nNum"]);
        }

        #region UI状态重置
        // Buttons are reset to enabled and ungreyed here; the greying rules in SetKeyboardStatus
        // apply only after a count change from the keyboard handlers.
        Global.SetGreyRecursively(add_go, false);
        Global.SetGreyRecursively(minus_go, false);
        Global.SetGreyRecursively(max_go, false);
        minus_go.GetComponent<BoxCollider>().enabled = true;
        add_go.GetComponent<BoxCollider>().enabled = true;
        max_go.GetComponent<BoxCollider>().enabled = true;
        #endregion

        SetUI(nType);
    }

    public void SetInfo(object param)
    {
        Init(param);
    }
    
    /// <summary>
    /// Listeners are added once per instance here and removed in OnDestroy, so SetInfo can run
    /// repeatedly without registering them again.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    #region UI组件事件监听
    private void AddUIListeners()
    {
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(max_go).onClick = MaxClick;
        UIEventListener.Get(minus_go).onClick = MinusClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
        UIEventListener.Get(num_lbl.gameObject).onClick = KeyboardClick;
    }
    #endregion

    #region 消息注册监听
    
    private void AddListeners()
    {
        MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.AddListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.RemoveListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
    }

    #endregion 

    #region 按钮回调
    public void MaskClick(GameObject go)
    {
        PlaySound();

        MsgDispatch.SendMsg("CardResolveCloseBtn", "");
    }

    /// <summary>
    /// Opens the number keyboard with the current count, the limit and the label's world position;
    /// CompleteEnter and MaxInputAlert are the handlers registered for its Numkeyboard messages.
    /// </summary>
    public void KeyboardClick(GameObject go)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("default", Num);
        dic.Add("max", max);
        dic.Add("pos", num_lbl.transform.position);

        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, dic);
    }

    public void AddClick(GameObject go)
    {
        PlaySound();

        // Stops at max; going through Num keeps the total price updated.
        if (Num == max)    // 不攻自破
            return;

        Num++;
    }

    public void MaxClick(GameObject go)
    {
        PlaySound();

        Num = max;
    }

    public void MinusClick(GameObject go)
    {
        PlaySound();

        // This button never takes the count below 1.
        if (Num == 1)    // 不攻自破
            return;

        Num--;
    }

    /// <summary>
    /// nType 1 sends a decomposition request and any other type a compound request, both with
    /// itemId and the current count; the panel then asks to close.
    /// </summary>
    public void RClick(GameObject go)
    {
        PlaySound();

        if (nType == 1)  // 分解
        {
            ModelManager.Instance.Get<CardSystemViewData>().Send_CardDecompositionBtn(itemId, num);
        }
        else
        {
            ModelManager.Instance.Get<CardSystemViewData>().Send_CardCompound(itemId, num);
        }
        MsgDispatch.SendMsg("CardResolveCloseBtn", "");
    }

    public void LClick(GameObject go)
    {
        PlaySound();

        // 关闭
        MsgDispatch.SendMsg("CardResolveCloseBtn", "");
    }
    #endregion

    #region 其他方法
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
