/*
 * A row in the notification settings list. On Awake it loads "Setting3DNotifyLeftItemLogic" and
 * announces itself, then passes Start, OnDestroy and OnChange on to its logic delegates. Only
 * OnChange checks whether its delegate is set first.
 */
using UnityEngine;

public class Setting3DNotifyLeftItemData : AFBaseData
{
    /*主面板*/
    public UILabel labelTitle;
    public UILabel labelDay;
    public UILabel labelTime;
    public GameObject objOff;
    public GameObject objOn;
    public UILabel labelOff;
    public UILabel labelOn;
    public UISprite bg_spr;
    public Color selectCol;
    public Color unSelectCol;

    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicOnChange;

    #region 事件

    /// <summary>
    /// 绑定监听
    /// </summary>
    void AddUIListeners()
    {

    }

    /// <summary>
    /// 添加模型监听
    /// </summary>
    void AddListeners()
    {

    }

    /// <summary>
    /// 移除模型监听
    /// </summary>
    void RemoveListeners()
    {

    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 当前脚本Awake之后触发
    /// </summary>
    private void Awake()
    {
        LoadLogic("Setting3DNotifyLeftItemLogic");
        AllaNor.MsgDispatch.SendMsg("Setting3DNotifyLeftItemData_Awake", this);    // 通知逻辑Awake
    }

    private void Start()
    {
        LogicStart(null);
    }

    private void OnDestroy()
    {
        LogicOnDestroy(null);
    }
    #endregion
    #region 静态方法
    public void OnChange()
    {
        // A row whose logic did not assign this delegate logs a debug line and ignores the change,
        // where Start and OnDestroy would throw.
        if (LogicOnChange == null)
        {
            LoggerHelper.Debug("错误 Setting3DNotifyLeftItemData::OnChange LogicOnChange为空");
            return;
        }
        LogicOnChange(null);
    }
    #endregion
}
