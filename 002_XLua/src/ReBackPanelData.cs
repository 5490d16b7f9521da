/*
 * Holds UI references for a panel and handles nothing itself. Every lifecycle event and button
 * action is forwarded through MsgDispatch.SendMsg under a string key prefixed "ReBackPanelData_".
 * Awake first calls HotInterface.InitObject with "LogicLibrary.ReBackPanelLogic" and only then
 * sends its Awake message. Actions without arguments send the component itself. SetData, JinBi and
 * ZhuanShi wrap the component and their argument in a dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

public class ReBackPanelData : MonoBehaviour
{
    public UILabel title;
    public UISprite icon;
    public UILabel need_label;
    public List<GameObject> mResourceList = new List<GameObject>();
    public List<UISprite> mIconList = new List<UISprite>();
    public List<UILabel> reBackDataList = new List<UILabel>();
    public GameObject GoodsList;
    public UIGrid GoodsParent;
    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.ReBackPanelLogic");
        MsgDispatch.SendMsg("ReBackPanelData_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("ReBackPanelData_OnDestroy", this);
    }

    public void Colse()
    {
        MsgDispatch.SendMsg("ReBackPanelData_Colse", this);
    }


    public void SetData(Activitywindow.FindBackAward msg)
    {
        // The keys "this" and "msg" and the message name must match what the receiving handler
        // reads; renaming either side silently stops delivery of the data.
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("this", this);
        parm.Add("msg", msg);
        MsgDispatch.SendMsg("ReBackPanelData_SetData", parm);

    }
    public void MianFei()
    {

        MsgDispatch.SendMsg("ReBackPanelData_MianFei", this);
    }

    public void JinBi(string gold)
    {
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("this", this);
        parm.Add("msg", gold);
        MsgDispatch.SendMsg("ReBackPanelData_JinBi", parm);
    }

    public void ZhuanShi(string diamond)
    {
        Dictionary<string, object> parm = new Dictionary<string, object>();
        parm.Add("this", this);
        parm.Add("msg", diamond);
        MsgDispatch.SendMsg("ReBackPanelData_ZhuanShi", parm);
    }

    public void QueDing()
    {

        MsgDispatch.SendMsg("ReBackPanelData_QueDing", this);
    }
}
