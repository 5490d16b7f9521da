/*
 * Shows a popup with two suit-type tag sprites for one hidden weapon and a left and a right
 * button. SetTagInfo stores the weapon id and picks both sprites from the shared
 * HiddenWeaponSystemViewData model. Awake wires the buttons and sends a message asking for a
 * common background frame, whose close callback also closes this panel. The left button only
 * closes. The right button sends a refine request for the stored id, then closes.
 */
using UnityEngine;
using DataLibrary;

/// <summary>
/// 带套装属性详细弹框界面
/// </summary>
public class changeSuitPopUpPanelView : MonoBehaviour
{
    public GameObject lButton_go;//左按钮
    public GameObject rButton_go;//右按钮
    public GameObject normal_go;
    public UISprite blackClip_spr;//遮罩
    public UISprite tag1_spr;//属性1
    public UISprite tag2_spr;//属性2
    public GameObject mCloseButton_go;
    public Transform bg_tf;

    /// <summary>
    /// Stays 0 until SetTagInfo runs, and RButtonClick sends whatever value it holds, so SetTagInfo
    /// must be called before the right button is pressed.
    /// </summary>
    private int nId;//隐秘武器ID
    #region MyRegion
    public void SetTagInfo(int _Id,int type1,int type2)//type是HiddenWeaponSystemViewData的typeDic
    {
        nId = _Id;
        tag1_spr.spriteName= ModelManager.Instance.Get<HiddenWeaponSystemViewData>().GetSuitType(type1);
        tag2_spr.spriteName = ModelManager.Instance.Get<HiddenWeaponSystemViewData>().GetSuitType(type2);
    }

    void SetBg()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("A_U_G_P_L_10119"),bg_tf,OnClickClose,PubBgPrefabType.BgType1,588,334);

        // The background frame is built here with this panel's transform and close callback, so
        // closing from the frame and from the buttons goes through the same OnClickClose.
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param,true);
    }
    #endregion

    #region 按钮回调
    void OnClickClose()
    {
        UIManager.GetInstance().Close("changesuitpopuppanel");
    }
    #endregion

    #region 刷新按钮
    void AddUIListeners()
    {
        UIEventListener.Get(lButton_go).onClick = LButtonClick;
        UIEventListener.Get(rButton_go).onClick = RButtonClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {

    }
    #endregion

    #region MonoBehaviour(生命周期等函数

    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
        SetBg();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void LButtonClick(GameObject go)
    {
        OnClickClose();
    }

    public void RButtonClick(GameObject go)
    {
        // The panel closes right after sending, without waiting for any reply to the request.
        ModelManager.Instance.Get<HiddenWeaponSystemViewData>().Send_Refine(2, nId, 0);
        OnClickClose();
    }
    /// <summary>
    /// 开关界面音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
