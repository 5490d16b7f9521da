/*
 * Forwards a kill record panel's lifecycle and button events to DataCallLogic delegates from
 * KillrecordLogic, holding the widgets that logic uses.
 */
using UnityEngine;

public class KillrecordPanelData : AFBaseData
{
    public UILabel namebanner_lbl;
    public UIGrid grid2_grid;
    public Transform bgParent_tf;
    public UISprite crbg_spr;
    public UILabel crl_lbl;
    public UISprite jsbg_spr;
    public UILabel jsbg_lbl;
    public UIGrid grid_grid;
    public UIButton determine_btn;
    public KillRecordItemData ItemPrefab;
    public Color selectLabColor;
    public Color unSelectLabColor;
    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicChourenClick;
    public DataCallLogic LogicJishaClick;
    public DataCallLogic LogicOnClose;
 
    void Awake()
    {
        // The logic loads before the Awake message is sent; Start and OnDestroy later invoke their
        // delegates with null.
        LoadLogic("KillrecordLogic");
        AllaNor.MsgDispatch.SendMsg("KillrecordPanelData_Awake", this);
    }

    void Start()
    {
        LogicStart.Invoke(null);
    }

    void OnDestroy()
    {
        LogicOnDestroy.Invoke(null);
    }

    public void ChourenClick()
    {
        LogicChourenClick.Invoke(null);
    }

    public void JishaClick()
    {
        LogicJishaClick.Invoke(null);
    }

    public void DetermineClick()
    {
        // The confirm button runs the close logic.
        LogicOnClose.Invoke(null);   
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
		
}
