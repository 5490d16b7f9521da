/*
 * A thin view that forwards its lifecycle and button events as named messages through
 * AllaNor.MsgDispatch and keeps no state of its own. Awake first calls HotInterface.InitObject for
 * LogicLibrary.PushModeLogic, then sends PushMode_Awake with this component. Its public fields
 * serve only as references for whatever handles those messages.
 */
using AllaNor;
using UnityEngine;

public class PushModeData : CustomBehavior
{
    public GameObject VipObj;
    public UILabel VipDaojishi;

    //遗落有惊喜对象
    public GameObject LostVipObj;
    public GameObject LostSzObj;
    public GameObject LostLcObj;

    public Transform szModTran;
    public Transform lcModTran;

    void OnEnable()
    {
        // Registered only while enabled; OnDisable removes it again, so the layer list follows the
        // panel's visibility.
        UIManager.GetInstance().AddOtherPanelLayer(gameObject);
    }
    void OnDisable()
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
    }


    void Awake()
    {
        // Runs before the first message is sent, so the logic object is set up before
        // PushMode_Awake goes out.
        HotInterface.InitObject("LogicLibrary.PushModeLogic");
        AllaNor.MsgDispatch.SendMsg("PushMode_Awake", this);
    }
    public override void Init(object param)
    {
        // The Init argument is forwarded unchanged.
        AllaNor.MsgDispatch.SendMsg("PushMode_AFUIInit", param);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.SendMsg("PushMode_OnDestroy", null);
    }

    #region BT
    public void GetBT_Click()
    {
        AllaNor.MsgDispatch.SendMsg("PushMode_GetBT_Click", null);
    }
    public void LostBT_Click()
    {
        AllaNor.MsgDispatch.SendMsg("PushMode_LostBT_Click", null);
    }

    public void Close_Click()
    {
        AllaNor.MsgDispatch.SendMsg("PushMode_Close_Click", null);
    }

    public void Show_VipPanle()
    {
        // Messages are matched by string, so this name must stay identical to the one the listener
        // registers.
        AllaNor.MsgDispatch.SendMsg("Show_VipPanle", null);
    }
    public void Show_SzPanel()
    {
        AllaNor.MsgDispatch.SendMsg("Show_SzPanel", null);
    }
    //炼尘
    public void Show_LcPanel()
    {
        AllaNor.MsgDispatch.SendMsg("Show_LcPanel", null);
    }
    #endregion
}
