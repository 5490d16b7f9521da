/*
 * Acts as the data side of a buff panel, storing itself in one of two static slots and passing
 * lifecycle events, clicks and outside calls to delegates supplied by its controller. Awake fills
 * the slot, creates a BuffManagerLogic, and announces itself through MsgDispatch so the controller
 * can assign the delegates. It then hooks the hide button. The Unity callbacks and the public
 * wrappers each just invoke the matching delegate.
 */
using DataLibrary;
using System;
using UnityEngine;
using AllaNor;

public class BuffManagerData : AFBaseData
{
    public static BuffManagerData Instance;
    /// <summary>
    /// 用于主人Buff之外的Buff显示
    /// </summary>
    public static BuffManagerData InstanceOther;

    /// <summary>
    /// 用于区分通过ID取到 主人Buff实例还是非主人Buff实例
    /// </summary>
    public bool isMainBuff = false;

    public GameObject hide_go;
    public GameObject buff_go;
    public GameObject allBuff_go;
    public UIGrid icon_grid;
    public GameObject itemPanel_go;
    public UIGrid item_grid;
    public Transform cacheIconTranform_tf;

    public GameObject BuffIcon_pref;
    public GameObject BuffItem_pref;

    public BuffManagerLogic logic;

    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDisable;
    public DataCallLogic LogicOnDestroy;

    public DataCallLogic LogicInit;
    public DataCallLogic LogicClear;
    public Func<uint> LogicGetTargetParam;
    public DataCallLogic LogicOnHideItemPanel;
    public DataCallLogic LogicOnClickBuff;

    #region AddListener

    [Transcode]
    private void AddUIListeners()
    {
        UIEventListener.Get(hide_go).onClick = HideClick;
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
    public void HideClick(GameObject go)
    {
        OnHideItemPanel();
    }

    [Transcode]
    public void BuffClick(GameObject go)
    {
        OnClickBuff();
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
        // isMainBuff is read here, so it must already be set on the component before Awake runs. A
        // later instance with the same flag replaces the earlier one in its slot.
        if (isMainBuff)
        {
            Instance = this;
        }
        else
        {
            InstanceOther = this;
        }

        logic = new BuffManagerLogic();
        MsgDispatch.SendMsg("BuffManagerData_Awake", this, true);  //数据模型初始化OK  通知控制初始化
        AddUIListeners();
    }

    [Transcode]
    void Start()
    {
        LogicStart(null);
    }

    [Transcode]
    void OnDisable()
    {
        // Exceptions, including one from an unassigned delegate, are swallowed so disabling or
        // destroying goes on.
        try
        {
            LogicOnDisable(null);
        }
        catch
        {
        }
    }

    [Transcode]
    void OnDestroy()
    {
        try
        {
            LogicOnDestroy(null);
        }
        catch
        {
        }
    }
    #endregion UnityCallback
    [Transcode]
    public void Init(uint paramID)
    {
        // Init logs and returns when its delegate is missing. Clear, GetTargetParam,
        // OnHideItemPanel and OnClickBuff call theirs directly and throw if the controller has not
        // assigned them.
        if (null == LogicInit)
        {
            LoggerHelper.Debug("错误:BuffManagerData::Init LogicInit未初始化");
            return;
        }

        LogicInit(paramID);
    }

    [Transcode]
    public void Clear()
    {
        LogicClear(null);
    }

    [Transcode]
    public uint GetTargetParam()
    {
        return LogicGetTargetParam();
    }

    [Transcode]
    public void OnHideItemPanel()
    {
        LogicOnHideItemPanel(null);
    }

    [Transcode]
    public void OnClickBuff()
    {
        LogicOnClickBuff(null);
    }
}
