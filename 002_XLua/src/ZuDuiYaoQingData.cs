/*
 * Passes Awake, OnDestroy and the button click on as named dispatcher messages that carry this
 * component. Awake first initialises a logic object by type name.
 */
using UnityEngine;

public class ZuDuiYaoQingData : MonoBehaviour {

    public GameObject mLoge = null;

    public UILabel mTimeDown = null;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.ZuDuiYaoQingLogic");
        AllaNor.MsgDispatch.SendMsg("ZuDuiYaoQingData_Awake", this, true);
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.SendMsg("ZuDuiYaoQingData_OnDestroy", this, true);
    }

    public void Button_Click() {

        AllaNor.MsgDispatch.SendMsg("ZuDuiYaoQingData_Button_Click", this, true);
    }
}
