using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// View of the "jbppanel" wheel panel: holds the inspector references and forwards its lifecycle
/// and clicks as "Jbp_*" messages to LogicLibrary.JbpPanelLogic, which does all the work.
/// </summary>
public class JbppanelData : MonoBehaviour
{
    public UITexture zhizhen_tex;
    public GameObject kuang_go;
    public UILabel moneyZ_lbl;
    public UIGrid grid_grid;
    public GameObject record_item;
    public UIButton cq_Btn_btn;
    public UISprite redpoint_spr;
    public UILabel needTip_lbl;
    public UILabel addup_lbl;
    public UILabel lefttime_lbl;
    /// <summary>
    /// One label per prize slot; the logic writes listTimes[i] into BSList[i].
    /// </summary>
    public List<UILabel> BSList = new List<UILabel>();
    public GameObject btnEffectP;

    void Awake()
    {
        // The logic object must exist before the Awake message, which hands it this component.
        HotInterface.InitObject("LogicLibrary.JbpPanelLogic");
        MsgDispatch.SendMsg("Jbp_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("Jbp_OnDestroy", null);
    }

    public void Cq_BtnClick()
    {
        MsgDispatch.SendMsg("Jbp_Cq_BtnClick", null);
    }

    public void Close_Click()
    {
        MsgDispatch.SendMsg("Jbp_Close_Click", null);
    }

    public void Help_Click()
    {
        MsgDispatch.SendMsg("Jbp_help", null);
    }
}
