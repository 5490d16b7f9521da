/*
 * Bottom-bar controller for the main UI: it exposes scene references and button handlers while
 * most behaviour runs in a script object created through HotInterface and reached through
 * MsgDispatch messages. Awake publishes the instance, creates that object and broadcasts
 * "DownController_Awake" with this view, then subscribes to hook, red-point and layout messages.
 * Start, OnDisable, OnDestroy and some button clicks only broadcast messages. Update forwards each
 * frame to the object's Update. Other clicks go through DataCallLogic fields or open panels
 * through UIManager. Hook state, red points and the right-hand grids are updated by message
 * handlers here.
 */
using System.Collections.Generic;
using GamePCSDK;
using LogicLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
/// 底部控制器界面
/// </summary>
public class DownControllerView : MonoBehaviour
{
    //部分勿动
    public GameObject buttonSwitch_go = null;
    public GameObject itemTab_go = null;
    //区域1按住可左右移动
    public UIScrollView button_sv = null;
    public UIGrid button_grid = null;
    public GameObject DownCenterButton_pref = null;
    public GameObject selectGo = null;
    //新增区域 从左到右 从区域一开始 左右逐次递增
    public GameObject DownCenterButtonPrefNew = null;
    // 文本、按钮按照DownCenterButtonType的值依次添加transform
    public List<Transform> leftBtnTrans1 = null;
    public List<Transform> leftBtnTrans2 = null;
    public List<Transform> leftBtnTrans3 = null;
    public List<Transform> rightBtnTrans1 = null;
    public List<Transform> rightBtnTrans2 = null;

    public Transform leftGo = null;
    public Transform rightGo = null;

    public GameObject BlockbusterButton;
    public GameObject BlockbusterRp;
    public GameObject AssistanceRp;

    public GameObject warNoticeButton;
    public GameObject warNoticeRp;

    public UIGrid rightDown_grid;

    public static DownControllerView Instance = null;

    public GameObject rightDownPanel = null;
    public GameObject buttons = null;

    public GameObject buttonArrow = null;
    public GameObject arrowRedPoint = null;

    /// <summary>
    /// 挂JM按钮
    /// </summary>
    public GameObject objHookButton;
    public UISprite mHookButtonSP;
    public GameObject mHookingEffect;
    public UILabel mHookingLabel;

    /// <summary>
    /// 变强按钮
    /// </summary>
    public GameObject becomeStrongbutton;

    public GameObject becomeStrongbuttonRedPoint;

    public GameObject becomeStrongPanelPrefab;

    public GameObject assistanceButton;

    //摇杆控制器
    public GameObject rotaryController = null;

    public GameObject rotaryControllerPC = null;

    public UIGrid rightDwon2_grid = null;

    /// <summary>
    /// Maps an int key to a bottom-centre button view; nothing in this class reads or fills it.
    /// </summary>
    public Dictionary<int, DownCenterButtonView> buttonDic = new Dictionary<int, DownCenterButtonView>();

    public List<UIWidget> needHideObjList = new List<UIWidget>();

    public List<GameObject> needHideEffect;

    private object typeObj;


    private bool isLoadHookEffect = false;
    public Vector3[] showrightDown2BtnPos;

    /// <summary>
    /// Set only by BigEventTfPos; stays 0 until that message arrives, and while it is negative
    /// OnChangeRightDown2BtnPos moves the second right grid to x 99999.
    /// </summary>
    private int bigEventTfPos;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void BeginHook()
    {
        MsgDispatch.SendMsg("hook", null, false);
    }

    private void Awake()
    {
        Instance = this;
        // Stays null when no object is created, and Update then skips the per-frame call.
        typeObj = HotInterface.InitObject("LogicLibrary.DownControllerLogic");
        // The view is sent as the payload, so listeners get direct access to its public fields and
        // delegates.
        MsgDispatch.SendMsg("DownController_Awake", this);
        //监听在挂机吧状态改变
        MsgDispatch.AddListener(LocalMsgType.SET_HOOK_BUTTON_ACTIVE, OnSetHookButtonActive);
        //监听玩家挂机状态改变
        MsgDispatch.AddListener(LocalMsgType.CHANGE_PLAYER_HOOK_STATUS, OnChangePlayerHookStatus);
        //红点监听
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);

        MsgDispatch.AddListener("DownController_ChangeRightDown2", OnChangeRightDown2BtnPos);

        MsgDispatch.AddListener("DownController_BigEventTfPos", BigEventTfPos);

        MsgDispatch.AddListener("DownController_OnSettingSelectState", OnSettingSelectState);

        // Sets the red point once at startup so it is right before the first FRESH_RED_POINT
        // message.
        RefreshRedPoint();
    }

    public void OnClickMealBtn()
    {
        if (SystemOpenUtil.CheckUIDOpen("1300"))
        {
            UIManager.GetInstance().Open("storylinestrengthpanel");
        }
    }

    private void OnSettingSelectState(object param = null)
    {
        if (param == null)
        {
            return;
        }

        GameObject go = param as GameObject;
        // worldPositionStays is false, so the marker keeps its local offset under the new parent
        // and lands on it in the same relative spot.
        selectGo.transform.SetParent(go.transform, false);
        selectGo.SetActive(true);
    }

    /// <summary>
    /// 设置挂机按钮
    /// </summary>
    /// <param name="param"></param>
    private void OnSetHookButtonActive(object param)
    {
        objHookButton.SetActive((bool)param);
        // The grid is laid out again so the hook button's slot opens or closes right away.
        rightDown_grid.Reposition();
    }

    private void OnChangePlayerHookStatus(object param)
    {
        bool isHook = (bool)param;

        // The sprite is swapped only when no PC SDK type is set; resizing, the effect and the
        // label below run either way.
        if (InterfacePCsdk.PCSdkType == InterfacePCsdk.PCSdkTypeEnum.None)
        {
            mHookButtonSP.spriteName = isHook ? "btn_zjm_guajiz" : "btn_zjm_guaji";
        }

        // Resizes the widget to the current sprite's native size, which can differ between the two
        // sprites.
        mHookButtonSP.MakePixelPerfect();
        mHookingEffect.SetActive(isHook);

        // The effect asset is loaded lazily on the first switch to hooking; later switches only
        // toggle its object.
        if (isHook && !isLoadHookEffect)
            LoadHookEffect();

        if (isHook)
            mHookingLabel.text = Global.GetTip("MianPanel_HookingBtnLab_1");
        else
            mHookingLabel.text = Global.GetTip("S_O_U_11213");
    }

    /// <summary>
    /// The payload is an index into showrightDown2BtnPos; a negative index uses x 99999 and the y
    /// of entry 0. A non-negative index must be below the array length.
    /// </summary>
    private void OnChangeRightDown2BtnPos(object param)
    {
        if (param != null)
        {
            int index = (int) param;
            if (index < 0)
            {
                rightDwon2_grid.transform.localPosition = new Vector3(99999, showrightDown2BtnPos[0].y, 0);
            }
            else
            {
                rightDwon2_grid.transform.localPosition = showrightDown2BtnPos[index];
            }

            // This test runs after the index choice and overrides it. Example: index 1 with
            // bigEventTfPos -1 first sets showrightDown2BtnPos[1], then replaces it with (99999,
            // showrightDown2BtnPos[0].y, 0).
            if (bigEventTfPos < 0)
            {
                rightDwon2_grid.transform.localPosition = new Vector3(99999, showrightDown2BtnPos[0].y, 0);
            }
            
            // Marks the grid to lay itself out again after the move, rather than doing it
            // immediately.
            rightDwon2_grid.repositionNow = true;
        }
    }
    
    private void RefreshRedPoint(object param = null)
    {
        // The marker shows if either ID has a red point; the same test is repeated in
        // ChangeBlockbusterBtnShow.
        if (RedPointTipsData.HasRedPoint(1326) || RedPointTipsData.HasRedPoint(2223))
        {
            BlockbusterRp.SetActive(true);
        }
        else
        {
            BlockbusterRp.SetActive(false);
        }
    }

    private void BigEventTfPos(object param = null)
    {
        if (param != null)
        {
            bigEventTfPos = ((int)param);
        }
    }

    
    
    /// <summary>
    /// 加载挂机特效
    /// </summary>
    private void LoadHookEffect()
    {
        // Guards against a second load, since the flag is also checked by the caller.
        if (isLoadHookEffect)
            return;

        UIEffectParam param = new UIEffectParam();
        param.effectName = "jytx_autoattack_effect";
        param.uiCenterSprite = mHookingEffect.GetComponent<UISprite>();
        param.parentTf = mHookingEffect.transform;
        UIEffectManager.Instance.LoadUIEffect(param);
        // The flag is set after the load request, so a later call does not request the effect
        // again.
        isLoadHookEffect = true;
    }


    private void Start()
    {
        MsgDispatch.SendMsg("DownController_Start");
    }

    private void OnEnable()
    {
        
    }

    private void OnDisable()
    {
        MsgDispatch.SendMsg("DownController_OnDisable");
    }


    void Update()
    {
        if (typeObj != null)
        {
            // Runs every frame for as long as the component is enabled, through the same type name
            // used in Awake.
            HotInterface.CallMethod(typeObj, "LogicLibrary.DownControllerLogic", "Update", null);
        }
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.SET_HOOK_BUTTON_ACTIVE, OnSetHookButtonActive);
        MsgDispatch.RemoveListener(LocalMsgType.CHANGE_PLAYER_HOOK_STATUS, OnChangePlayerHookStatus);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);

        // This message is sent after the three typed listeners are removed but before the three
        // string-keyed ones are removed.
        MsgDispatch.SendMsg("DownController_OnDestroy");

        MsgDispatch.RemoveListener("DownController_ChangeRightDown2", OnChangeRightDown2BtnPos);

        MsgDispatch.RemoveListener("DownController_BigEventTfPos", BigEventTfPos);

        MsgDispatch.RemoveListener("DownController_OnSettingSelectState", OnSettingSelectState);
        
    }

    /// <summary>
    /// 切换按钮显示模式
    /// </summary>
    public void SwitchButtons()
    {
        MsgDispatch.SendMsg("DownController_SwitchButtons");
    }

    /// <summary>
    /// 点击战令卷轴按钮
    /// </summary>
    public void OnClickWarNoticeBtn()
    {
        MsgDispatch.SendMsg("DownController_OnClickWarNoticeBtn");
    }

    //事件逻辑接口
    public DataCallLogic LogicShowButtons;
    public DataCallLogic LogicOnRightDownBtn;
    public DataCallLogic LogicOnBecomeStrong;

    /// <summary>
    /// 展开主界面左侧原始按钮
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowButtons(bool isShow)
    {
        // This is the only delegate call here with a null check; without a handler the call does
        // nothing.
        if (this.LogicShowButtons != null)
            LogicShowButtons.Invoke(isShow);
    }

    /// <summary>
    /// 按钮事件入口
    /// </summary>
    /// <param name="msg"></param>
    public void OnDownBtn(object msg)
    {
        // The message object is passed through unchanged; OnPet, OnDuanZao and OnFriend call the
        // same delegate with fixed int codes.
        LogicOnRightDownBtn.Invoke(msg);
    }

    /// <summary>
    /// 点击宠物按钮
    /// </summary>
    public void OnPet()
    {
        LogicOnRightDownBtn.Invoke(1087);
    }

    /// <summary>
    /// 点击锻造按钮
    /// </summary>
    public void OnDuanZao()
    {
        LogicOnRightDownBtn.Invoke(1048);
    }

    /// <summary>
    /// 点击好友按钮
    /// </summary>
    public void OnFriend()
    {
        LogicOnRightDownBtn.Invoke(1055);
    }

    /// <summary>
    /// 点击变强按钮
    /// </summary>
    public void OnBecomeStrong()
    {
        LogicOnBecomeStrong.Invoke(null);
    }

    /// <summary>
    /// 点击巅峰助力按钮
    /// </summary>
    public void OnAssistanceButton()
    {
        UIManager.GetInstance().Open("helpupgradebasepanel",true);
    }
    
    /// <summary>
    /// 改变炮台挑战按钮的显示状态
    /// </summary>
    /// <param name="param"></param>
    public void ChangeBlockbusterBtnShow(object param = null)
    {
        bool isSysOpen = false;
        // The button is shown if either UID is open, checked as strings like OnClickMealBtn does.
        if (SystemOpenUtil.CheckUIDOpen(1326.ToString()) || SystemOpenUtil.CheckUIDOpen(2223.ToString()))
            isSysOpen = true;

        BlockbusterButton.SetActive(isSysOpen);

        BlockbusterRp.SetActive(RedPointTipsData.HasRedPoint(1326) ||
                                RedPointTipsData.HasRedPoint(2223));
        
        // Both grids are laid out again because showing or hiding the button changes the space it
        // takes.
        rightDown_grid.Reposition();   
        rightDwon2_grid.Reposition();            
    }

    /// <summary>
    /// 点击炮台挑战按钮
    /// </summary>
    public void OnClickBlockbuterBtn()
    {
        UIManager.GetInstance().Open("blockbusterpanel");        
    }
}
