/*
 * Mini team list view: Awake sets up LogicLibrary.miniTeamLogic, sends this component in the
 * miniTeam_Awake message and then wires clicks. A click on either the background or the find
 * object ends in the LogicBG_Click delegate.
 */
using UnityEngine;

public class miniTeamData : MonoBehaviour 
{
    public GameObject find_go;
    public GameObject bg_go;
    public GameObject content_go;
    public UIScrollView teamItem_sv;
    public UIGrid teamItem_grid;
    public GameObject select_go;
    public UILabel tip_lbl;
    public GameObject MiniTeamItem_pref;

    public DataCallLogic LogicBG_Click;

    /// <summary>
    /// 添加点击事件
    /// </summary>
    void AddUIListeners()
    {
        // Assigning with = replaces any onClick handler already on these objects; find_go is
        // routed to BgClick, so FindClick is not reached from here.
        UIEventListener.Get(bg_go).onClick = BgClick;
        UIEventListener.Get(find_go).onClick = BgClick;
    }

    /// <summary>
    /// 添加监听事件
    /// </summary>
    void AddListeners()
    {
    }

    /// <summary>
    /// 移除监听事件
    /// </summary>
    void RemoveListeners()
    {
    }

    /// <summary>
    /// 找到点击
    /// </summary>
    public void FindClick(GameObject go)
    {

    }

    /// <summary>
    /// 背景点击
    /// </summary>
    public void BgClick(GameObject go)
    {
        BG_Click();
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();        
    }


    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.miniTeamLogic");
        MsgDispatch.SendMsg("miniTeam_Awake", this); // 异步发送消息
        AddUIListeners();
    }

    private void OnDestroy()
    {        
        MsgDispatch.SendMsg("miniTeam_OnDestroy"); // 异步发送消息
    }

    public void BG_Click ()
    {
        // Throws a NullReferenceException if LogicBG_Click is still null when a click arrives.
        LogicBG_Click.Invoke(null);
    }
}
