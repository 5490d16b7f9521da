/*
 * Holds the widget references and countdown state of one buff entry and passes its behaviour to a
 * BuffItemLogic created in Awake. Awake announces the instance through MsgDispatch so a controller
 * can assign LogicStart and LogicOnDestroy, which Start and OnDestroy then invoke. A click on the
 * freeze object reaches the logic's SettingTimerState. The countdown keeps whole seconds in time,
 * while timer gathers frame time toward the next step and stopIs halts it.
 */
using DataLibrary;
using InterMsg;
using System;
using UnityEngine;
using AllaNor;

public class BuffItemData : AFBaseData
{
    public UITexture icon_tex;
    public UILabel freezeBtn_lbl;
    public GameObject freeze_go;
    public UISprite icon_spr;
    public UILabel desp_lbl;
    public UILabel name_lbl;
    public TweenPosition tweenPosition;

    public BuffItemLogic logic;

    public int buffId;
    private int time;
    private float timer;
    /// <summary>
    /// Length of one countdown step in seconds; RefreshTime takes one second off time each time
    /// this much frame time has built up.
    /// </summary>
    private float timerDis = 1f;
    private bool stopIs;

    [Transcode]
    public int GetTime
    {
        get
        {
            return time;
        }
        set
        {
            time = value;
        }
    }

    [Transcode]
    public float GetTimer
    {
        get
        {
            return timer;
        }
        set
        {
            timer = value;
        }
    }

    [Transcode]
    public bool GetStopIs
    {
        get
        {
            return stopIs;
        }
        set
        {
            stopIs = value;
        }
    }

    private InterStatus ns;
    private buff_msgDB def;

    [Transcode]
    public InterStatus GetNs
    {
        get
        {
            return ns;
        }
        set
        {
            ns = value;
        }
    }

    [Transcode]
    public buff_msgDB GetDef
    {
        get
        {
            return def;
        }
        set
        {
            def = value;
        }
    }

    /// <summary>
    /// Assigned by the receiver of the Awake message; Start calls LogicStart without a null check,
    /// so it must be set by then.
    /// </summary>
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;

    #region AddListener

    [Transcode]
    private void AddUIListeners()
    {
        UIEventListener.Get(freeze_go).onClick = FreezeClick;
    }

    [Transcode]
    private void AddListeners()
    {
    }

    [Transcode]
    private void RemoveListeners()
    {
    }

    #endregion AddListener

    #region DataProcess

    [Transcode]
    public void FreezeClick(GameObject go)
    {
        if (logic == null)
        {
            return;
        }
        logic.SettingTimerState();
    }

    [Transcode]
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion DataProcess

    #region UnityCallback

    [Transcode]
    void Awake()
    {
        logic = new BuffItemLogic();
        MsgDispatch.SendMsg("BuffItemData_Awake", this, true);  //数据模型初始化OK  通知控制初始化
    }

    [Transcode]
    void Start()
    {
        LogicStart(null);
        AddUIListeners();
    }

    [Transcode]
    void Update()
    {
    }

    [Transcode]
    void OnDestroy()
    {
        try
        {
            // Any exception, including one from an unassigned delegate, is swallowed so
            // destruction goes on.
            LogicOnDestroy(null);
        }
        catch
        {
        }
    }
    #endregion UnityCallback

    #region Time
    //计算剩余时间
    [Transcode]
    private void RefreshTime()
    {
        // Runs only while not stopped and time remains. Each step sets timer back to zero instead
        // of subtracting timerDis, so frame time past the second is dropped. Once time reaches 0,
        // stopIs is set and later calls do nothing.
        if (GetStopIs == false && GetTime > 0)
        {
            timer += Time.deltaTime;
            if (timer >= timerDis)
            {
                GetTime = GetTime - 1;
                timer = 0f;
                ShowTime(GetTime);
                if (GetTime <= 0)
                {
                    GetStopIs = true;
                }
            }
        }
    }

    [Transcode]
    public void ShowTime(int timeTmp = 0)
    {
        if (GetDef == null)
        {
            return;
        }
    }

    [Transcode]
    private string BuildTimeString(int timeTmp = 0)
    {
        string str = string.Empty;
        if (timeTmp > 0)
        {
            int totalSecond = timeTmp;
            int day_ = 0;
            // Example: 90061 seconds gives 1 day, leaving 3661, then 1 hour, leaving 61, then 1
            // minute and 1 second.
            day_ = totalSecond / 86400 > 0 ? totalSecond / 86400 : 0;
            totalSecond = totalSecond - (86400) * day_;

            int hour_ = 0;
            hour_ = totalSecond > 0 ? totalSecond / 3600 : 0;
            totalSecond = totalSecond - (3600) * hour_;

            int minute_ = 0;
            minute_ = totalSecond > 0 ? totalSecond / 60 : 0;
            totalSecond = totalSecond - (60) * minute_;

            int seconds_ = (0 < totalSecond) ? totalSecond : 0;

            str = str + (day_ > 0 ? day_.ToString() + Global.GetTip("p_10161") : "");
            str = str + (hour_ > 0 ? hour_.ToString() + Global.GetTip("T_F_H_10534") : "");


            // Only the two largest units are shown. With a day present, minutes and seconds are
            // skipped, so 90061 shows day and hour. With an hour, 3661 shows hour and minute.
            // Below an hour, 61 shows minute and second, and 5 shows only seconds. Zero or
            // negative input returns an empty string.
            if (str.Contains(Global.GetTip("p_10161")) == false)
            {
                str = str + (minute_ > 0 ? minute_.ToString() + Global.GetTip("P_S_10284") : "");
                if (str.Contains(Global.GetTip("T_F_H_10534")) == false)
                {
                    str = str + seconds_ + Global.GetTip("P_S_10285");
                }
            }
        }
        return str;
    }
    #endregion
}
