/*
 * A menu button that shows one system entry's name, switches between a selected and an unselected
 * look, and shows a red-point marker. InitShowInfo must run first, since it sets UId, which every
 * later step compares against. A click sends "Anera_RefreshPanel" with the UId. AneraPanelBgView
 * handles that message by calling RefreshBtnState on every button, so only the matching one looks
 * selected. The red point is refreshed at init and on each MQ_JJC_RED_POT message.
 */
using UnityEngine;
using AllaNor;
using XLua;

public class AneraBtnMenuView : MonoBehaviour
{
    public UILabel btnName_lbl;
    public UISprite btn_spr;
    public GameObject redPoint_go;

    public string selelctBtnName;
    public string unSelectBtnName;

    public Color selectNameLblColor;
    public Color unSelectNameLblColor;

    /// <summary>
    /// Stays 0 until InitShowInfo sets it. While it is 0, the red point is left untouched and a
    /// click sends 0.
    /// </summary>
    int UId;

    public int GetUId
    {
        get
        {
            return UId;
        }
    }


    void AddUIListeners()
    {
        UIEventListener.Get(btn_spr.gameObject).onClick = OnBtnClick;
    }

    void AddListeners()
    {
        // Registered in Awake and removed in OnDestroy, so the dispatcher stops calling this
        // button once it is destroyed.
        MsgDispatch.AddListener((int)MqFuncs.MQ_JJC_RED_POT, OnUpdateRedPointTip);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MqFuncs.MQ_JJC_RED_POT, OnUpdateRedPointTip);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitShowInfo(UIScrollView uIScroll,int btnUId = 0, int selectBtnId = 0)
    {
        // Lets a drag that starts on the button scroll the menu's scroll view.
        btn_spr.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        UId = btnUId;
        LoggerHelper.Debug("竞技==UID==" + UId.ToString());
        // If no entry is found, the label keeps whatever text it already had.
        system_openDB sysDb = JsonDB.Get_system_openDB(btnUId);
        if (sysDb!=null)
        {
            btnName_lbl.text = sysDb._t_system_name;
        }

        // Starts unselected, then RefreshBtnState switches it. For example, UId 5 with selectBtnId
        // 5 ends selected.
        btn_spr.spriteName = unSelectBtnName;
        btnName_lbl.color = unSelectNameLblColor;
        btn_spr.MakePixelPerfect();
        RefreshBtnState(selectBtnId );
        OnUpdateRedPointTip();
    }

    public void RefreshBtnState(int btnUId)
    {
        if (UId == btnUId)
        {
            btn_spr.spriteName = selelctBtnName;
            btnName_lbl.color = selectNameLblColor;           
        }
        else
        {
            btn_spr.spriteName = unSelectBtnName;
            btnName_lbl.color = unSelectNameLblColor;
        }
        // Resizes the sprite to the native size of whichever sprite name was just set.
        btn_spr.MakePixelPerfect();
    }

    void OnBtnClick(GameObject go)
    {
        // The panel parses this UId and switches sub-panels only if it differs from the one
        // already open.
        MsgDispatch.SendMsg("Anera_RefreshPanel", UId, false);
    }

    void OnUpdateRedPointTip(object param = null)
    {
        // Red-point messages arriving before InitShowInfo, or for UId 0, are ignored.
        if (UId> 0)
        {
            this.redPoint_go.SetActive(RedPointTipsData.HasRedPoint(UId));
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
