using UnityEngine;
using UnityEngine.EventSystems;
using AllaNor;

/// <summary>
/// Holds one KeyCode per action. Each value comes from PlayerPrefs under a key spelled exactly like
/// the field name, or from the default given in the constructor.
/// </summary>
public class hotKeyParam
{
    public KeyCode 普攻;
    public KeyCode 技能1;
    public KeyCode 技能2;
    public KeyCode 技能3;
    public KeyCode 技能4;
    public KeyCode 跳跃;


    public KeyCode 向上移动;
    public KeyCode 向下移动;
    public KeyCode 向左移动;
    public KeyCode 向右移动;

    public KeyCode 开始挂机;
    public KeyCode 使用治疗药水;
    public KeyCode 拉近视角;
    public KeyCode 拉远视角;

    public KeyCode 切换选中玩家;
    public KeyCode 切换选中怪物;

    public KeyCode 坐骑;

    public KeyCode 全屏;
    public KeyCode 退出全屏;

    public KeyCode 设置界面;
    public KeyCode 主角界面;
    public KeyCode 背包界面;
    public KeyCode 锻造界面;
    public KeyCode 宝石界面;
    public KeyCode 战宠界面;
    public KeyCode 符文界面;
    public KeyCode 公会界面;
    public KeyCode 排行榜界面;
    public KeyCode 成就称号界面;
    public KeyCode 地图界面;
    public KeyCode 任务界面;
    public KeyCode 组队界面;

    /// <summary>
    /// Returns the saved int cast straight to KeyCode, with no range check. A stored value that
    /// matches no enum member still comes back as that KeyCode. If no pref is saved, the default is
    /// used.
    /// </summary>
    static KeyCode asii2keycode(string PrefKey,KeyCode defaultkey)
    {
        if(PlayerPrefs.HasKey(PrefKey))
        {
            return (KeyCode)PlayerPrefs.GetInt(PrefKey);
        }
        return defaultkey;
    }

    /// <summary>
    /// Renaming a pref string here orphans any binding already saved under the old name, and that
    /// action falls back to its default.
    /// </summary>
    public hotKeyParam()
    {
        普攻 = asii2keycode("普攻",KeyCode.H);
        技能1 = asii2keycode("技能1", KeyCode.J);
        技能2 = asii2keycode("技能2", KeyCode.K);
        技能3 = asii2keycode("技能3", KeyCode.L);
        技能4 = asii2keycode("技能4", KeyCode.Semicolon);
        跳跃 = asii2keycode("跳跃", KeyCode.Space);


        向上移动 = asii2keycode("向上移动", KeyCode.W);
        向下移动 = asii2keycode("向下移动", KeyCode.S);
        向左移动 = asii2keycode("向左移动", KeyCode.A);
        向右移动 = asii2keycode("向右移动", KeyCode.D);

        开始挂机 = asii2keycode("开始挂机", KeyCode.F1);
        使用治疗药水 = asii2keycode("使用治疗药水", KeyCode.BackQuote);
        拉近视角 = asii2keycode("拉近视角", KeyCode.PageUp);
        拉远视角 = asii2keycode("拉远视角", KeyCode.PageDown);

        切换选中玩家 = asii2keycode("切换选中玩家", KeyCode.Tab);
        切换选中怪物 = asii2keycode("切换选中怪物", KeyCode.LeftShift);

        坐骑 = asii2keycode("坐骑", KeyCode.Y);

        全屏 = asii2keycode("全屏", KeyCode.F11);
        退出全屏 = asii2keycode("退出全屏", KeyCode.Escape);

        设置界面 = asii2keycode("设置界面", KeyCode.O);
        主角界面 = asii2keycode("主角界面", KeyCode.C);
        背包界面 = asii2keycode("背包界面", KeyCode.B);
        锻造界面 = asii2keycode("锻造界面", KeyCode.F);
        宝石界面 = asii2keycode("宝石界面", KeyCode.Z);
        战宠界面 = asii2keycode("战宠界面", KeyCode.P);
        符文界面 = asii2keycode("符文界面", KeyCode.R);
        公会界面 = asii2keycode("公会界面", KeyCode.G);
        排行榜界面 = asii2keycode("排行榜界面", KeyCode.X);
        成就称号界面 = asii2keycode("成就称号界面", KeyCode.T);
        地图界面 = asii2keycode("地图界面", KeyCode.M);
        任务界面 = asii2keycode("任务界面", KeyCode.Q);
        组队界面 = asii2keycode("组队界面", KeyCode.V);
    }

}

public class VMHotkey : MonoBehaviour
{
    /// <summary>
    /// Static and only assigned in Start. Until some VMHotkey has run Start, this is null, and
    /// GetDirection would throw.
    /// </summary>
    public static hotKeyParam mHotKey;
    bool OpenHotkey;

    float AxisInputX;
    float AxisInputY;

    public GameObject pressss ;

    string sssssname = "";

    void Awake()
    {
        // Registered in Awake, so the state message can arrive before Start has built mHotKey.
        MsgDispatch.AddListener(LocalMsgType.HOTKEYSTATE, ChangeState);
    }

    // Use this for initialization
    void Start()
    {
        mHotKey = new hotKeyParam();
     }

    /// <summary>
    /// A payload that is not a bool throws on the cast. That is swallowed, and OpenHotkey keeps its
    /// previous value.
    /// </summary>
    void ChangeState(object param)
    {
        try
        {
            OpenHotkey = (bool)param;
        }
        catch
        {

        }
    }

    // Update is called once per frame
    void Update()
    {
#if UNITY_EDITOR
        if (UnityEngine.Input.GetKeyUp(KeyCode.Q))
        {
            DisplayMap.mTarget.AutoGotoNavPosHasDis(279.39F, 148.5397F, 0.02F);
        }
        if(UnityEngine.Input.GetKeyUp(KeyCode.W))
        {
            DisplayMap.mTarget.AutoGotoNavPosHasDis(244.917F, 79.06925F,0.02F);
        }
#endif
    }

    /// <summary>
    /// Returns 0 to 7 as eight directions, or -1 for no input. Keys map clockwise from 0 = up: 1
    /// up-right, 2 right, 3 down-right, 4 down, 5 down-left, 6 left, 7 up-left. Keys win over pad
    /// and stick input, and the pad wins over the stick.
    /// </summary>
    int GetDirection()
    {
        // Diagonal pairs are tested before single keys. Otherwise holding up+left would return 0
        // instead of 7.
        if (UnityEngine.Input.GetKey(mHotKey.向上移动) && UnityEngine.Input.GetKey(mHotKey.向左移动))
        {
            return 7;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向上移动) && UnityEngine.Input.GetKey(mHotKey.向右移动))
        {
            return 1;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向下移动) && UnityEngine.Input.GetKey(mHotKey.向左移动))
        {
            return 5;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向下移动) && UnityEngine.Input.GetKey(mHotKey.向右移动))
        {
            return 3;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向上移动))
        {
            return 0;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向下移动))
        {
            return 4;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向左移动))
        {
            return 6;
        }
        if (UnityEngine.Input.GetKey(mHotKey.向右移动))
        {
            return 2;
        }

        // Pad axes use their own sign mapping. Positive Y gives 4 and positive X gives 6, so (+X,
        // +Y) yields 5.
        AxisInputX = UnityEngine.Input.GetAxisRaw("6th axis");//横线 X轴
        AxisInputY = UnityEngine.Input.GetAxisRaw("7th axis");

        if (AxisInputX != 0f || AxisInputY != 0f )
        {
            if (AxisInputX != 0f && AxisInputY != 0f)
            {
                if (AxisInputX > 0f)
                {
                    if (AxisInputY > 0f)
                    {
                        return 5;
                    }
                    else
                    {
                        return 7;
                    }
                }
                else
                {
                    if (AxisInputY > 0f)
                    {
                        return 3;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else if (AxisInputX == 0f)
            {
                if (AxisInputY > 0f)
                {
                    return 4;
                }
                else
                {
                    return 0;
                }
            }
            else if (AxisInputY == 0f)
            {
                if (AxisInputX > 0f)
                {
                    return 6;
                }
                else
                {
                    return 2;
                }
            }
        }

        // Stick axes differ from the pad. Positive Y gives 0 and positive X gives 6, so (+X, +Y)
        // yields 7. Any nonzero raw value counts, with no dead zone.
        AxisInputX = UnityEngine.Input.GetAxisRaw("X axis");//横线 X轴
        AxisInputY = UnityEngine.Input.GetAxisRaw("Y axis");


        if (AxisInputX != 0f || AxisInputY != 0f)
        {
            if (AxisInputX != 0f && AxisInputY != 0f)
            {
                if (AxisInputX > 0f)
                {
                    if (AxisInputY > 0f)
                    {
                        return 7;
                    }
                    else
                    {
                        return 5;
                    }
                }
                else
                {
                    if (AxisInputY > 0f)
                    {
                        return 1;
                    }
                    else
                    {
                        return 3;
                    }
                }
            }
            else if (AxisInputX == 0f)
            {
                if (AxisInputY > 0f)
                {
                    return 0;
                }
                else
                {
                    return 4;
                }
            }
            else if (AxisInputY == 0f)
            {
                if (AxisInputX > 0f)
                {
                    return 6;
                }
                else
                {
                    return 2;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Acts as a toggle. If the target panel is already showing, every panel is closed and nothing
    /// is reopened. Otherwise everything is closed and uid is opened.
    /// </summary>
    void OpenPanel(string panelname, int uid)
    {
        // For 1058 the open check is by panel name, not by the current window's menu item.
        if (uid == 1058)
        {
            try
            {
                bool f = false;
                if (UIManager.GetInstance().IsPanelDisplay("unionlistpanel"))
                {
                    UIManager.GetInstance().CloseAll();
                    f = true;
                }
                if (f)
                {
                    return;
                }
            }
            catch
            {

            }
        }

        // For 998, either of the two team panels counts as already open.
        if (uid == 998)
        {
            try
            {
                if (UIManager.GetInstance().IsPanelDisplay("mteampanel") || UIManager.GetInstance().IsPanelDisplay("teamlistpanel"))
                {
                    UIManager.GetInstance().CloseAll();
                    return;
                }
            }
            catch
            {

            }
        }
        else
        {
            // Matches on an exact title, or on the menu item's Name containing panelname. An empty
            // panelname is contained in any Name.
            try
            {
                if (AfWindowMgrView.Instance && AfWindowMgrView.Instance.curWindow)
                {
                    if (AfWindowMgrView.Instance.curWindow.curMenuItem.title == panelname ||
                        AfWindowMgrView.Instance.curWindow.curMenuItem.Name.Contains(panelname))
                    {
                        UIManager.GetInstance().CloseAll();
                        return;
                    }
                }
            }
            catch
            { }
        }

        UIManager.GetInstance().CloseAll();
        SystemOpenUtil.OpenPanel(uid);

    }
}
