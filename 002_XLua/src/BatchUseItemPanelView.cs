/*
 * Shows a dialog for using several of one item at once. A SetInfo overload loads the item's
 * definition, draws its icon, name and bag count, and starts the chosen amount at the maximum. The
 * add, less and max buttons and a numeric keyboard, which answers through the
 * Numkeyboard_CompleteEnter message, change curNum, and FreshNumLabel displays it. Use either
 * passes the amount to a caller's callback or asks the client to use the item from its bag slot,
 * and then the panel closes. maxNum and curNum stay zero until Fresh runs, so SetInfo has to be
 * called before the buttons do anything useful.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

public class BatchUseItemPanelView : MonoBehaviour
{
    /// <summary>
    /// Bag slot of the item. The bag path in UseClick treats -1 as "no slot".
    /// </summary>
    private int mPostion;
    private InterMsg.InterItem mItem;
    private int mTypeID;
    /// <summary>
    /// When set, this callback takes priority over the bag request in UseClick and receives the
    /// amount boxed as object.
    /// </summary>
    private Action<object> useBtnFunc;

    /// <summary>
    /// Upper bound of curNum, set only by Fresh. The button handlers keep curNum within 1..maxNum.
    /// </summary>
    private int maxNum;
    private int curNum;

    #region UI组件
    public GameObject numInput_go;
    public GameObject add_go;
    public GameObject less_go;
    public GameObject max_go;
    public GameObject use_go;

    public UILabel hasNum_lbl;

    public Transform bgParent_tf;

    public Transform itemParent_tf;
    public UILabel name_lbl;
    public UILabel num_lbl;
    #endregion

    #region MonoBehaviour
    void Awake()
    {
        AddUIListeners();
        AddListeners();

        // Builds the shared background frame inside bgParent_tf with ClickClose as its close
        // action, and sets the flag that lets a tap on the shield close the panel as well.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("B_U_I_P_D_11548"), bgParent_tf.transform, ClickClose, PubBgPrefabType.BgType1,563,395);
        param.isBgShieldClosed = true;
        MsgDispatch.SendMsg(MainUIEvent.CreatPubBgPrefab, param, true);
    }

	void OnDestroy()
	{
        RemoveListeners();
	}
    #endregion

    #region Event
    void AddUIListeners()
    {
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(less_go).onClick = LessClick;
        UIEventListener.Get(max_go).onClick = MaxClick;
        UIEventListener.Get(use_go).onClick = UseClick;
        UIEventListener.Get(numInput_go).onClick = NumInputClick;
    }

    void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
    }

    void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
    }
    #endregion

    #region UI事件
    /// <summary>
    /// 点击数字拉出输入框
    /// </summary>
    /// <param name="go"></param>
    public void NumInputClick(GameObject go)
    {
        Dictionary<string, object> dic = new Dictionary<string, object>();

        // The keyboard opens on the current amount and is told the maximum and the tip to show
        // when that maximum is exceeded.
        dic.Add("default", curNum);
        dic.Add("max", maxNum);
        dic.Add("outMaxTips", Global.GetTip("TIP_BATCHUSEITEMMAXNUMBER"));
        dic.Add("pos", numInput_go.transform.position);

        AllaNor.MsgDispatch.SendMsg(MainUIEvent.OpenNumkeyboard, dic, true);
    }

    /// <summary>
    /// 点击增加
    /// </summary>
    /// <param name="go"></param>
    public void AddClick(GameObject go)
    {
        // For example, with maxNum 5 and curNum 5, a click changes nothing.
        if (curNum < maxNum)
        {
            curNum++;
            FreshNumLabel();
        }
    }

    /// <summary>
    /// 点击减少
    /// </summary>
    /// <param name="go"></param>
    public void LessClick(GameObject go)
    {
        // Stops at 1, so the buttons alone can never choose zero.
        if (curNum > 1)
        {
            curNum--;
            FreshNumLabel();
        }


    }

    /// <summary>
    /// 点击最大
    /// </summary>
    /// <param name="go"></param>
    public void MaxClick(GameObject go)
    {
        if (curNum != maxNum)
        {
            curNum = maxNum;
            FreshNumLabel();
        }
    }

    /// <summary>
    /// 点击使用
    /// </summary>
    /// <param name="go"></param>
    public void UseClick(GameObject go)
    {
        if (useBtnFunc != null)
        {
            // Callback mode: the panel does not itself send any use request.
            useBtnFunc(curNum);
        }
        else if (mPostion != -1 && mItem != null && curNum > 0)
        {
            Global.mInterClient.BagUseItem(mPostion, mItem.mTypeID, curNum, 0, 0);
        }

        ClickClose();
    }

    /// <summary>
    /// 点击播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void CompleteEnter(object param)
    {
        LoggerHelper.Error("改变数值");
        // param is unboxed as int, so the keyboard must send a boxed int. This method checks only
        // the lower bound. The maximum reached the keyboard as "max" in NumInputClick.
        if (param != null)
        {
            int changeNum = (int)param;
            if (changeNum > 0)
            {
                curNum = changeNum;
                FreshNumLabel();
            }
        }
    }
    #endregion

    #region 界面数据
    public void SetInfo(int pos, InterMsg.InterItem item)
    {
        mPostion = pos;
        mItem = item;
        // The upper limit for a bag item is its mZipNum. Nothing is drawn if the slot is -1 or the
        // item has no _DB.
        if (mPostion != -1 && mItem != null && item._DB != null)
        {
            Fresh(item._DB, mItem.mZipNum);
        }
    }

    /// <summary>
    /// Overload for callers that supply their own limit and action. mPostion keeps its previous
    /// value, but UseClick still takes the callback path because useBtnFunc is set.
    /// </summary>
    public void SetInfo(int typeID, int useMaxNum, Action<object> usebtnFunc)
    {
        mTypeID = typeID;
        useBtnFunc = usebtnFunc;
        itemdefDB db = JsonDB.Get_itemdefDB(mTypeID);
        if (db != null)
        {
            Fresh(db, useMaxNum);
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="db"></param>
    /// <param name="maxnum"></param>
    void Fresh(itemdefDB db, int maxnum)
    {
        // A zero or negative limit leaves the panel undrawn, and maxNum and curNum keep their old
        // values.
        if (db != null && maxnum > 0)
        {
            UtilItemParam Param = new UtilItemParam();
            Param.mTypeID = db._item_id;
            Param.mParent = itemParent_tf.transform;
            Param.mLocalScale = Vector3.one;
            Param.mLocalPos = Vector3.zero;
            Param.CanClick = false;
            Global.uiMsgReceive.CreatPubItem(Param);
            // The quality colour tag opens the name and "[-]" closes it, so only the name is
            // tinted.
            name_lbl.text = string.Concat(EquipUtil.GetEffectLabelColor(db._quality), db._name, "[-]");
            hasNum_lbl.text = Global.GetTip("P&N_I_T&1", InterMsg.InterItemDef.GetItemNumInBag(db._item_id));
            maxNum = maxnum;
            // The amount starts at the full limit, so pressing Use right away uses everything.
            curNum = maxNum;
            FreshNumLabel();
        }
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void FreshNumLabel()
    {
        num_lbl.text = curNum.ToString();
    }
    #endregion

    void ClickClose()
    {
        PlaySound();
        // The panel is closed by its registered key. This runs after both the use and close
        // actions.
        UIManager.GetInstance().Close("batchuseitempanel");
    }
}
