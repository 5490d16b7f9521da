/*
 * Shows a summon prompt built from an S_C_UseSummonRet: str1 is shortened into the tips label,
 * str2 fills the content label and an item icon is created under itemParent_tf. Accept and cancel
 * both send C_S_ClickAccept to Summon with id 200 and the same user and item ids. They differ only
 * in nType, 2 for accept and 1 for cancel. Each then closes the panel by name.
 */
using UnityEngine;

public class SummonGetPanelView : CustomBehavior {
    public GameObject rTopClose_go;
    public Transform itemParent_tf;
    public UILabel content_lbl;
    public UILabel tips_lbl;
    public GameObject sure_go;
    public GameObject cancel_go;
    public GameObject close_go;
    Summon.S_C_UseSummonRet summonRet;
    #region UI About
    /// <summary>
    /// ui监听相关
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(rTopClose_go).onClick = RTopCloseClick;
    }
    #endregion
    #region 消息相关
    void AddListeners() {
    }

    void RemoveListeners() {
    }
    #endregion
    #region 生命周期
    void Awake() {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy() {
        RemoveListeners();
    }
    #endregion
    /// <summary>
    /// 初始化 param-召唤返回数据
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param) {
        // The as-cast yields null for any other param type, which leaves the labels untouched and
        // makes the accept and cancel buttons do nothing.
        summonRet = param as Summon.S_C_UseSummonRet;
        if(summonRet!=null)
        {
            tips_lbl.text = StringHelper.GetShortName(summonRet.str1);
            content_lbl.text = summonRet.str2;
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mTypeID = summonRet.nItemId;
            itemParam.mParent = itemParent_tf;
            Global.uiMsgReceive.CreatPubItem(itemParam);
        }
    }

    #region 点击事件
    public void RTopCloseClick(GameObject go)
    {
        // 打开关闭音效
        CloseClick(null);
        PlaySound();
    }
    public void SureClick(GameObject go) 
    {
        if(summonRet==null)
        return;
        Summon.C_S_ClickAccept msg=new Summon.C_S_ClickAccept();
        msg.nType=2;
        msg.nUserId=summonRet.nUserId;
        msg.nItemId=summonRet.nItemId;
        Global.SendLuaMsg<Summon.C_S_ClickAccept>("Summon", 200, msg);
        CloseClick(null);
    }

    public void CancelClick(GameObject go) 
    {
        if(summonRet==null)
        return;
        Summon.C_S_ClickAccept msg=new Summon.C_S_ClickAccept();
        msg.nType=1;
        msg.nUserId=summonRet.nUserId;
        msg.nItemId=summonRet.nItemId;
        Global.SendLuaMsg<Summon.C_S_ClickAccept>("Summon", 200, msg);
        CloseClick(null);
    }
    public void CloseClick(GameObject go) 
    {
        // The panel name is a literal here and must match the name used to open the panel.
        UIManager.GetInstance().Close("summongetpanel");
    }
    #endregion
    public void PlaySound() 
    {
        Global.OpenCloseSound();
    }
}
