/*
 * Runs a reward popup for the awakening system. Awake resets the labels, subscribes to message 219
 * and sends the hook and refresh messages. After a short real-time delay it moves the panel to the
 * foreground layer. Init reads "time" from a string-keyed dictionary and starts a countdown that
 * closes the panel when it ends. A Lua message for window 77, talk 1 carries a serialized
 * AwakeData. Its level picks an awakenDB row, which fills the attribute labels and adds a reward
 * item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AwakeSysSpace;
using UnityEngine;
using AllaNor;

public class AwakeRewardPanelData : CustomBehavior
{
    //返回按钮描述
    public UILabel leave_lbl;
    //特效载体
    public Transform effectParent_tf;
    //遮罩点击
    public UIButton mask_btn;
    //Item父物体
    public UIGrid itemsParent_grid;
    //返回按钮
    public UIButton leave_btn;

    public UISprite leave_spr;
    //返回按钮文本
    public UILabel btn_lbl;

    public GameObject AwakeRewardItem_pref;
    /// <summary>
    /// SetAttribute fills these labels in list order, so their count caps how many attributes can
    /// be shown.
    /// </summary>
    public List<UILabel> list_AttributeLabels = new List<UILabel>();

    public void MaskClick()
    {
    }

    public void LeaveClick()
    {
        Close();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        Reset();
        // The subscription made here is undone in OnDestroy through RemoveListeners.
        AddListeners();
        //hook状态 
        Global.mInterClient.LuaMsg("Awake", 100, "");
        // 系统消息   领取任务奖励后   自动更新一次觉醒信息
        MsgDispatch.SendMsg((object)100206, (object)"fbsuccess", true);
        StartCoroutine(SetLayer());
    }

    IEnumerator SetLayer()
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so the layer change happens even while
        // the game is paused.
        yield return new WaitForSecondsRealtime(0.05f);
        UIManager.GetInstance().ChangeSpecificLayer(this.gameObject, UIManager.UILayerType.Foreground);
    }

    //初始化数据
    public override void Init(object param)
    {
        //定时关闭hook
        MsgDispatch.SendMsg("hook", false, true);
        //打开倒计时
        int MoveDownTime = (int)((Dictionary<string, object>)param)["time"];
        //倒计时
        StartCoroutine(MoveTimeDown(MoveDownTime));
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    void Reset()
    {
        foreach (var item in list_AttributeLabels)
        {
            item.text = "";
        }

        btn_lbl.text = Global.GetTip("A_leave");

        leave_lbl.text = "";
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(219, new Action<object>(this.CommonLuaMsg));
    }

    private void RemoveListeners()
    {
        // A new Action around the same instance method is equal to the one added earlier under
        // delegate equality, which lets it match the registered listener.
        MsgDispatch.RemoveListener(219, new Action<object>(this.CommonLuaMsg));
    }

    /// <summary>
    /// 接收Lua消息
    /// </summary>
    /// <param name="param"></param>
    void CommonLuaMsg(object param)
    {
        // The casts and indexers throw if param is not this dictionary type, if a key is missing,
        // or if windowid or talkid is not a boxed int.
        Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
        int windowID = (int)dictionary["windowid"];
        int talkID = (int)dictionary["talkid"];
        System.IO.Stream msg = (System.IO.Stream)dictionary["msg"];
        if (msg != null)
        {
            // Messages with any other window or talk id are ignored.
            if (windowID == 77 && talkID == 1)
            {
                AwakeData data = Global.ProtoDeserialize<AwakeData>(msg);
                FreshPanel(data);
            }
        }
    }

    /// <summary>
    /// 刷新Panel
    /// </summary>
    /// <param name="msg"></param>
    private void FreshPanel(AwakeData msg)
    {
        if (msg != null)
        {
            // When no row exists for this level, both the attributes and the items stay as they
            // were.
            var db_awaken = JsonDB.Get_awakenDB(msg.nLv);
            if (db_awaken != null)
            {
                //设置Attribute
                SetAttribute(db_awaken._attributecolumn);

                //设置Item的生成和数目
                MakeItems(db_awaken);
            }
        }
    }

    //设置所有属性信息
    private void SetAttribute(string Strdata)
    {
        // Entries are separated by '|', and each one is "attributeId;value". For example,
        // "3;150|5;20" gives label 0 the name of attribute 3 plus a green "+150", and label 1 the
        // same for attribute 5. Entries beyond the label count are skipped. A malformed entry is
        // logged and its label keeps its old text.
        string[] attStr = Strdata.Split('|');
        //赋值
        for (int i = 0; i < attStr.Length; i++)
        {
            if (list_AttributeLabels.Count > i)
            {
                string[] ss = attStr[i].Split(';');
                if (ss.Length > 1)
                    list_AttributeLabels[i].text = Global.GetAttributeNameWithSpace(StringExpand.AFToInt(ss[0], 0)) + " [14FF14]+" + Global.GetAttributeNum(StringExpand.AFToInt(ss[0], 0), StringExpand.AFToFloat(ss[1], 0), false, 2) + "[-]";
                else LoggerHelper.Error($"属性格式配置出错： {attStr[i]}");
            }
        }
        //不足部分设置为空
        for (int i = attStr.Length; i < this.list_AttributeLabels.Count; i++)
        {
            // Labels past the last configured entry are cleared so text from an earlier refresh
            // does not linger.
            list_AttributeLabels[i].text = "";
        }
    }

    /// <summary>
    /// 设置Item
    /// </summary>
    /// <param name="db"></param>
    private void MakeItems(awakenDB db)
    {
        // An item is added only when _equip splits into exactly three parts. Only the first part
        // is used, as the title config id.
        string[] itemDatas = db._equip.Split(';');
        if (itemDatas.Length == 3)
        {
            AwakeRewardItemData item = Global.AddWidget<AwakeRewardItemData>(this.itemsParent_grid.transform, this.AwakeRewardItem_pref);
            item.SetInfo((StringExpand.AFToInt(itemDatas[0], 0)));
        }
        //重新排序
        this.itemsParent_grid.repositionNow = true;
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    private void LoadEffect()
    {
        //加载特效
        Global.LoadEffect("dujie_effect", this.effectParent_tf.GetComponent<UISprite>());
        Global.LoadEffect("tongyong_effect", this.effectParent_tf.GetComponent<UISprite>());
    }

    private void Close()
    {
        Global.mInterClient.Fly("any", 0f, 0f, 1, "", 10);
        // Close is reached from LeaveClick and from the end of the countdown.
        UIManager.GetInstance().Close("awakerewardpanel");
    }

    /// <summary>
    /// 返回倒计时
    /// </summary>
    /// <param name="MoveDownTime"></param>
    /// <returns></returns>
    IEnumerator MoveTimeDown(int MoveDownTime)
    {
        // For example, a time of 3 shows 3, then 2, then 1 for one second each, then closes. A
        // time of 0 or less closes at once. WaitForSeconds follows scaled time, unlike SetLayer.
        while (MoveDownTime > 0)
        {
            leave_lbl.text = Global.GetTip("U_L_P_D_11774", MoveDownTime);
            yield return new WaitForSeconds(1);
            MoveDownTime--;
        }
        Close();
    }
}
