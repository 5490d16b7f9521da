/*
 * Holds the inspector references for the arena fight screen, while the screen's behaviour is run
 * by a hot-loaded logic object. Awake creates that object by type name and sends a message
 * carrying this component, so the logic can bind to these fields. Update then calls the object's
 * UpdateInfo every frame, and OnDestroy sends a matching message so the logic can release its
 * bindings.
 */
using System;
using UnityEngine;
using AllaNor;

public class ArenaFightData : MonoBehaviour {

    public ArenaVsItem[] ArenaVsItems;
    public GameObject ControlShow;

    /** 倒计时 */
    public UILabel fubenTime;
    /** 离开按钮 */
    public GameObject mLeaveButton;

    /// <summary>
    /// Holds the object that Awake creates. Update calls into it only while it is non-null, so a
    /// failed creation makes each frame a no-op instead of an error.
    /// </summary>
    private object mTypeObj;

    public UISprite Timer;
    public GameObject startIcon;
    public GameObject timerBG;
    public DataCallLogic UpdateCameraTween;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        mTypeObj = HotInterface.InitObject("LogicLibrary.ArenaFightLogic");
        MsgDispatch.SendMsg("ArenaFightLogic_Awake", this, true);
    }

    private void OnDestroy()
    {
        MsgDispatch.SendMsg("ArenaFightLogic_OnDestroy", this, true);
    }

    private void Update()
    {
        if (mTypeObj != null)
        {
            HotInterface.CallMethod(mTypeObj, "LogicLibrary.ArenaFightLogic", "UpdateInfo", null);
        }
    }

    /// <summary>
    /// Passes a tween value to UpdateCameraTween only if a delegate has been assigned; with none
    /// assigned, the value is dropped.
    /// </summary>
    private void OnUpdateValue(float value)
    {
        if (UpdateCameraTween != null)
        {
            UpdateCameraTween(value);
        }
    }

    /// <summary>
    /// 左小地图上离开按钮
    /// </summary>
    public void ClickLeaveButton()
    {
        MsgDispatch.SendMsg("littleMap_ClickLeaveButton", null, true);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

[Serializable]
public class ArenaVsItem
{
    public UISprite Icon;
    public UILabel Name;
    public UISprite HP;
    public UILabel Power;
    public UISprite IconBg;

    public UILabel Job;
    public UILabel Level;
    public UISprite CountryIcon;
}
