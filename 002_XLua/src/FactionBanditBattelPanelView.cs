using UnityEngine;
using AllaNor;

/// <summary>
/// Only the exit button is wired; the damage and troop labels are not set anywhere in this class.
/// </summary>
public class FactionBanditBattelPanelView : MonoBehaviour 
{
    /// <summary>
    /// 总输出
    /// </summary>
    public UILabel allHurt_lbl;
    /// <summary>
    /// 剩余士兵
    /// </summary>
    public UILabel troopNum_lbl;
    /// <summary>
    /// 退出战场按钮
    /// </summary>
    public GameObject tuiChu_go;



    /// <summary>
    /// 初始化数据
    /// </summary>
    void Awake()
    {
        AddUIListeners();
    }

    /// <summary>
    /// 绑定UI事件
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(tuiChu_go).onClick = TuiChuClick;
    }

    /// <summary>
    /// 绑定事件监听
    /// </summary>
    void AddListeners()
    {

    }

    /// <summary>
    /// 移除事件监听
    /// </summary>
    void RemoveListeners()
    {

    }

    /// <summary>
    /// Leaving the battle only closes this panel by name and sends nothing here.
    /// </summary>
    public void TuiChuClick(GameObject go)
    {
        UIManager.GetInstance().Close("factionbanditbattelpanel");
    }

    /// <summary>
    /// 关闭按钮点击音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
