/*
 * Passes each Unity lifecycle callback and UI click to MsgDispatch.SendMsg as a message named
 * "vIP_" plus the method name, with this component and true as arguments. The class holds no
 * handling logic of its own. Its public UI references and static fields are state that the
 * receivers of those messages can reach through the passed instance.
 */
using AllaNor;
using XLua;
using UnityEngine;


public class VIPData : MonoBehaviour {

    public const int VIP_PRICE = 68;

    public static int VIPTIME;

    public GameObject TipPanel;

    public GameObject mButton;

    public GameObject VIPTip;

    public UIButtonMessage mButtonFun;

    public UIButtonMessage SureButton;

    public UISprite Point1;
    public UISprite Point2;

    public UILabel VIPTime;

    public UILabel TipLabel;

    public UILabel TipFont;

    public UILabel mButtonFont;

    public UIScrollBar mScroll;

    public static int VIPTIMELIMIT;

    object typeObj;

    private void Awake()
    {
        // Runs before the awake message, so the stored object exists when that message is sent.
        typeObj = HotInterface.InitObject("LogicLibrary.VIPLogic");
        MsgDispatch.SendMsg("vIP_Awake", this, true);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("vIP_OnDestroy", this, true);
    }

    void FixedUpdate()
    {
        // Sent every physics step, and Update's message every frame, while the component is
        // enabled.
        MsgDispatch.SendMsg("vIP_FixedUpdate", this, true);
    }

    void Update()
    {
        MsgDispatch.SendMsg("vIP_Update", this, true);
    }

    /// <summary>
    /// Private, so code outside the class can reach it only by name, such as through Unity's
    /// SendMessage.
    /// </summary>
    private void Buy_Click()
    {
        MsgDispatch.SendMsg("vIP_Buy_Click", this, true);
    }

    public void Cancel_Click()
    {
        MsgDispatch.SendMsg("vIP_Cancel_Click", this, true);
    }

    private void LQ_Click()
    {
        MsgDispatch.SendMsg("vIP_LQ_Click", this, true);
    }

    public void Page1_Click()
    {
        MsgDispatch.SendMsg("vIP_Page1_Click", this, true);
    }

    public void Page2_Click()
    {
        MsgDispatch.SendMsg("vIP_Page2_Click", this, true);
    }

    public void OnDragFinished()
    {
        MsgDispatch.SendMsg("vIP_OnDragFinished", this, true);
    }

    public void PlaySound()
    {
        MsgDispatch.SendMsg("vIP_PlaySound", this, true);
    }
}
