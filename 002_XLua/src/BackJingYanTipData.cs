/*
 * Forwards the tip panel's lifecycle and button events to logic loaded by name, using messages.
 * Awake first creates that logic, then announces the component. Each later method sends a message
 * named after the class and the action, with this component as the payload, so this class keeps no
 * behaviour beyond three label lists.
 */
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using AllaNor;
using XLua;

[Hotfix]
public class BackJingYanTipData : MonoBehaviour
{
    public List<UILabel> GetNum=new List<UILabel>();
    public List<UILabel> ButtonLabelList = new List<UILabel>();
    public List<UILabel> RateList = new List<UILabel>();

    private void Awake()
    {
        // The logic object is created before the first message is sent, so this order must be
        // kept.
        HotInterface.InitObject("LogicLibrary.BackJingYanTipLogic");
        MsgDispatch.SendMsg("BackJingYanTipData_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("BackJingYanTipData_OnDestroy", this);
    }

    public void SetNum(List<int> SaoDangInfo)
    {
        // SetNum needs two values, so they travel in a dictionary under the keys "this" and
        // "SaoDangInfo", which receivers must read by those exact names.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("SaoDangInfo", SaoDangInfo);
        MsgDispatch.SendMsg("BackJingYanTipData_SetNum", param);
    }

    public void Close()
    {
        MsgDispatch.SendMsg("BackJingYanTipData_Close", this);
    }


    public void SaoDang()
    {
        MsgDispatch.SendMsg("BackJingYanTipData_SaoDang", this);
    }
    public void SaoDang100()
    {
        MsgDispatch.SendMsg("BackJingYanTipData_SaoDang100", this);
    }
    public void SaoDang200()
    {
        MsgDispatch.SendMsg("BackJingYanTipData_SaoDang200", this);
    }
}
