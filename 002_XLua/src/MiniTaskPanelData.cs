/*
 * Holds the task panel's widgets and forwards lifecycle events and public calls to the logic named
 * in Awake through DataCallLogic fields. Awake also publishes the instance statically and by
 * message.
 */
using UnityEngine;
using LogicLibrary;
using DG.Tweening;

public class MiniTaskPanelData : AFBaseData
{
    /// <summary>
    /// Points at whichever panel ran Awake last; it is not cleared in OnDestroy.
    /// </summary>
    public static MiniTaskPanelData Intance;


    // 滚动列表的预设
    public MiniTaskItemData itemPrefab;
    public UITable itemTotalTable;
    public UIGrid itemGrid;
    public UIGrid targetItemGrid;
    public UIScrollView scrollView;

    public GameObject taskHelpPrefab;
    public Transform taskHelpParent;

    public GameObject objTipContent;
    public UILabel labelTip;

    [HideInInspector]
    public static bool FunctionOpen = false;//外部控制是否将新手引导功能开启(策划需求：新手先不显示指引动效，避免点击时引导手指抖动)


    public GameObject selectEffect;
    public Transform selectEffectParent;
    public Transform flyshoesGuideTf;

    public GameObject ZhiYinObj;
    void Awake()
    {
        Intance = this;
        LoadLogic("MiniTaskPanelLogic");

        AllaNor.MsgDispatch.SendMsg("MiniTaskPanelData_Awake", this, true);

        //引导专用(引导动效手指首项应显示，需要等待任务数据刷新完毕)
        InvokeRepeating("CheckZhiYinActive", 0, 0.1f);
    }

    void Start()
    {
        LogicStart.Invoke(null);
    }

    void OnDestroy()
    {
        LogicOnDestroy.Invoke(null);
    }

    /// <summary>
    /// Called every 0.1 seconds from Awake with no initial delay, and nothing in this class cancels
    /// the repeat, so the logic runs until the object is destroyed.
    /// </summary>
    void CheckZhiYinActive()
    {
        LogicCheckZhiYinActive.Invoke(null);
    }

    public void Refresh()
    {
        LogicRefresh.Invoke(null);
    }

    public void ClickFirstTask(UtilClickTaskType type)
    {
        LogicClickFirstTask.Invoke(type);
    }

    public void OnPressTip()
    {
        LogicOnPressTip.Invoke(null);
    }

    public DataCallLogic LogicStart, LogicOnDestroy, LogicCheckZhiYinActive, LogicRefresh, LogicClickFirstTask, LogicOnPressTip;
}
