/*
 * Shows one of two child panels, "xiakepanel" or "xiakezhaomupanel", under panel_tf, and lets two
 * menu buttons switch between them. The current window ID sits in curOpenUID; assigning it through
 * GetCurOpenUID repaints the buttons, and GetCurOpenPanelName turns that ID into the child name
 * used for both Open and Close. Awake wires the click and red-point listeners and spawns the money
 * widget, Init picks the starting child, and OnDestroy removes the red-point listener.
 */
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class XiaKeBgPanelView : CustomBehavior
{
    public Transform moneyInfo_tf;

    public GameObject xiaKeMenuBtn2_go;//侠客招募按钮
    public GameObject xiaKeMenuBtn1_go;//侠客按钮
    public UILabel menuBtn1_lbl;//侠客按钮
    public GameObject select1_go;//侠客按钮
    public GameObject menuBtnRp1_go;
    public UILabel menuBtn2_lbl;//侠客招募按钮
    public GameObject select2_go;//侠客招募按钮
    public GameObject menuBtnRp2_go;

    public GameObject close_go;

    public const int defaultOpenUID = (int)WindowID.WindowID_XiaKe;

    public UISprite title_spr;

    public Transform panel_tf;
    public const string panelName = "xiakebgpanel";

    private int curOpenUID;
    public int GetCurOpenUID
    {
        get
        {
            return curOpenUID;
        }
        set
        {
            curOpenUID = value;
            // Runs on every assignment, even when the value is unchanged, so the buttons always
            // match the stored ID.
            RefeshMenuBtnUI();
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(xiaKeMenuBtn1_go).onClick = XiaKeMenuBtn1Click;
        UIEventListener.Get(xiaKeMenuBtn2_go).onClick = XiaKeMenuBtn2Click;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    /// <summary>
    /// 事件监听函数，在游戏全局事件监听器中监听事件
    /// 和游戏数据模型中的数据事件。
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener((int)OPERATION_TYPE.UpdateRedPointTip, OnUpdateRedPointTip);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)OPERATION_TYPE.UpdateRedPointTip, OnUpdateRedPointTip);
    }

    public GameObject moneyInfoPrefab;

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Resetting the name drops the "(Clone)" suffix Unity adds; SetParent with false keeps the
        // prefab's local position and scale under moneyInfo_tf.
        var gb = GameObject.Instantiate(moneyInfoPrefab);
        gb.name = moneyInfoPrefab.name;
        gb.transform.SetParent(moneyInfo_tf, false);
    }

    void Start()
    {
        // Sets the red dots at once instead of waiting for the next UpdateRedPointTip message.
        OnUpdateRedPointTip();
    }

    public override void Init(object param = null)
    {
        // Resetting to the default first means a null param always opens the default child,
        // whatever was open before.
        if (GetCurOpenUID != defaultOpenUID)
            GetCurOpenUID = defaultOpenUID;
        if (param != null)
            GetCurOpenUID = AFUtil.ParseInt(param.ToString(), 0);
        UIManager.GetInstance().Open(GetCurOpenPanelName(GetCurOpenUID), null, 0, panel_tf, null, false, UIManager.UILayerType.Default);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    private void OnUpdateRedPointTip(object param = null)
    {
        // Each button's dot follows the red-point state of its own window ID.
        menuBtnRp1_go.SetActive(RedPointTipsData.HasRedPoint(defaultOpenUID));
        menuBtnRp2_go.SetActive(RedPointTipsData.HasRedPoint((int)WindowID.WindowID_XiaKeZhaoMu));
    }
    public Color selectMenuBtnLabelColor;
    public Color unSelectMenuBtnLabelColor;

    private void RefeshMenuBtnUI()
    {
        if (GetCurOpenUID == defaultOpenUID)
        {
            menuBtn1_lbl.color = selectMenuBtnLabelColor;
            select1_go.SetActive(true);
            menuBtn2_lbl.color = unSelectMenuBtnLabelColor;
            select2_go.SetActive(false);
        }
        else
        {
            menuBtn1_lbl.color = unSelectMenuBtnLabelColor;
            select1_go.SetActive(false);
            menuBtn2_lbl.color = selectMenuBtnLabelColor;
            select2_go.SetActive(true);
        }
    }

    public string GetCurOpenPanelName(int openPanelUID = 0)
    {
        string openPanel = "";
        int curOpenID = GetCurOpenUID;
        // A positive argument overrides the stored ID, and 0 or less falls back to curOpenUID;
        // with curOpenUID set to the recruit ID, GetCurOpenPanelName(0) returns
        // "xiakezhaomupanel".
        if (openPanelUID > 0)//优先打开的窗口
            curOpenID = openPanelUID;

        // Only the exact default ID maps to "xiakepanel"; every other ID maps to
        // "xiakezhaomupanel".
        if (curOpenID == defaultOpenUID)
            openPanel = "xiakepanel";
        else
            openPanel = "xiakezhaomupanel";

        return openPanel;
    }
    /// <summary>
    /// 侠客招募菜单
    /// </summary>
    /// <param name="go"></param>
    public void XiaKeMenuBtn2Click(GameObject go)
    {
        PlaySound();
        // Clicking the button that is already selected only plays the sound.
        if (GetCurOpenUID != (int)WindowID.WindowID_XiaKeZhaoMu)
        {
            // The name is taken before curOpenUID changes, so this closes the child that is
            // actually open.
            UIManager.GetInstance().Close(GetCurOpenPanelName(0));
            GetCurOpenUID = (int)WindowID.WindowID_XiaKeZhaoMu;
            UIManager.GetInstance().Open(GetCurOpenPanelName((int)WindowID.WindowID_XiaKeZhaoMu), null, 0, panel_tf, null, false, UIManager.UILayerType.Default);
        }
    }
    /// <summary>
    /// 侠客菜单
    /// </summary>
    /// <param name="go"></param>
    public void XiaKeMenuBtn1Click(GameObject go)
    {
        PlaySound();
        if (GetCurOpenUID != defaultOpenUID)
        {
            UIManager.GetInstance().Close(GetCurOpenPanelName(0));
            GetCurOpenUID = defaultOpenUID;
            UIManager.GetInstance().Open(GetCurOpenPanelName(defaultOpenUID), null, 0, panel_tf, null, false, UIManager.UILayerType.Default);
        }
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        // The open child is closed first, then this background panel itself.
        UIManager.GetInstance().Close(GetCurOpenPanelName());
        UIManager.GetInstance().Close(panelName);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
