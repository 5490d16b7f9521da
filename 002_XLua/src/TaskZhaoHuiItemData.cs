/*
 * Holds UI references and an id for one list row and forwards all behaviour through
 * MsgDispatch.SendMsg under keys prefixed "TaskZhaoHuiItemData_". Awake calls
 * HotInterface.InitObject with "LogicLibrary.TaskZhaoHuiItemLogic" before sending its own Awake
 * message. GetData passes the component, the json record and the server data under "this", "json"
 * and "server". ReBack_click passes its string under "num".
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;


public class TaskZhaoHuiItemData : MonoBehaviour
{
    public GameObject zhaoHuiPanel;
    public UILabel ConName;
    public List<UISprite> mIcon_Bg = new List<UISprite>();
    public Transform mGetBack_Parant;
    public UILabel xyLab;
    public UILabel ylLab;
    public GameObject reBackItem_pref;
    [HideInInspector]
    public int mID;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.TaskZhaoHuiItemLogic");
        MsgDispatch.SendMsg("TaskZhaoHuiItemData_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("TaskZhaoHuiItemData_OnDestroy", this);
    }

    public void GetData(ActivitywindowDB json, Activitywindow.FindBackData server)
    {
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("this", this);
        parm.Add("json", json);
        parm.Add("server", server);
        MsgDispatch.SendMsg("TaskZhaoHuiItemData_GetData", parm);
    }

    public void ZhaoHui()
    {
        MsgDispatch.SendMsg("TaskZhaoHuiItemData_ZhaoHui", this);
    }

    public void ReBack_click(string msg)
    {
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("this", this);
        parm.Add("num", msg);
        MsgDispatch.SendMsg("TaskZhaoHuiItemData_ReBack_click", parm);
    }
}
