/*
 * Team-settings panel that holds no logic itself: Awake sets up the LogicLibrary.TeamSetLogic
 * object and sends this component in the TeamSet_Awake message, and each lifecycle step and input
 * or button handler then just sends a "TeamSet_" message for that logic to handle. Only the
 * activity dropdown (HuoDongType) and its arrow sprite are changed locally.
 */
using UnityEngine;

public class TeamSetData : CustomBehavior
{
    public Transform mObj;
    public Transform mBG;
    public UIInput mLevel;
    public BoxCollider mLevelBox;
    public UIInput mPower;
    public UILabel mType;
    public GameObject Gou;
    public GameObject HuoDongType;
    public UISprite jiantou;

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TeamSetLogic");
        MsgDispatch.SendMsg("TeamSet_Awake", this); // 异步发送消息
        // The dropdown starts hidden, so the first HuoDongSelect_click toggle opens it.
        HuoDongType.AFHide();
    }

    private void OnDestroy()
    {        
        MsgDispatch.SendMsg("TeamSet_OnDestroy"); // 异步发送消息
    }

	void Start()
    {
        MsgDispatch.SendMsg("TeamSet_Start");
    }

    override public void Init(object param)
    {
        MsgDispatch.SendMsg("TeamSet_AFUIInit", param);
    }

    public void LevelInput_Change()
    {
        MsgDispatch.SendMsg("TeamSet_LevelInput_Change");
    }

    public void PowerInput_Change()
    {
        MsgDispatch.SendMsg("TeamSet_PowerInput_Change");
    }
    public void Gou_Click()
    {
        MsgDispatch.SendMsg("TeamSet_Gou_Click");
    }

    public void Cancel_Click()
    {
        MsgDispatch.SendMsg("TeamSet_Cancel_Click");
    }

    public void Sure_Click()
    {
        MsgDispatch.SendMsg("TeamSet_Sure_Click");
    }

    public void Close_Click()
    {
        MsgDispatch.SendMsg("TeamSet_Close_Click");
    }

    public void LevelSelect_click()
    {

    }
    public void HuoDongSelect_click()
    {
        HuoDongType.SetActive(!HuoDongType.activeSelf);
        jiantou.transform.AFSetEulerAnglesX(180);
    }

    public void GuanBHuoDongSelect()
    {
        // When the list is already hidden, the arrow rotation is left untouched.
        if (HuoDongType.activeSelf)
        {
            HuoDongType.SetActive(false);
            jiantou.transform.AFSetEulerAnglesX(180);
        }
    }
}
