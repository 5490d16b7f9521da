/*
 * Drives a nation appointment panel that shows one of three role lists, takes a numeric role id
 * and an office, and asks the server to appoint that role. The three tab buttons set BtnType.
 * ShowType then sorts and draws the chosen list and sets SetOffice, the office id that later
 * appointment requests carry. Only the first tab uses the office dropdown, which SetTypeBtn builds
 * and CheckClick closes. Pressing appoint sends a role-name lookup. Its reply reaches Result_Name
 * through the "Nation_RoleName" message, and appointment results come back through "Nation_Office"
 * into UpdateInfo. Awake must run before SetInfo because it registers these listeners and fetches
 * mInput.
 */
using Country;
using DataLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// Marks the class so xLua can replace its methods with Lua code at run time.
/// </summary>
[Hotfix]
public class NationAppointPanelView : MonoBehaviour
{
    public GameObject nationOfficeItem_pref;
    /// <summary>
    /// Pool of item views that only grows. CreateItem reuses entries by index and hides the surplus
    /// instead of destroying it.
    /// </summary>
    private List<nationOfficeItemView> itemList = new List<nationOfficeItemView>();

    private s_c_country_base_data Info;
    /// <summary>
    /// These three lists are swapped for the lists of each incoming message rather than copied, so
    /// sorting them in ShowType reorders the message's own lists.
    /// </summary>
    private List<OfficeRoleData> officeList = new List<OfficeRoleData>();
    private List<SodierInfo> liftguardList = new List<SodierInfo>();
    private List<CommanderInfo> commandList = new List<CommanderInfo>();

    private GameObject selectBtnGo = null;
    /// <summary>
    /// 0 until a tab is first chosen. Values 1, 2 and 3 select the officer, guard and commander
    /// lists.
    /// </summary>
    private int btnType=0;
    /// <summary>
    /// Office id sent by Send_Office. ShowType resets it per tab, and OnCLickType replaces it with
    /// the dropdown entry's id.
    /// </summary>
    private int SetOffice = 2;
    /// <summary>
    /// The setter redraws through ShowType even when the value is unchanged. UpdateInfo relies on
    /// this to refresh the current tab.
    /// </summary>
    public int BtnType
    {
        get { return btnType; }
        set
        {
            btnType = value;
            ShowType();
        }
    }
    private UILabel selectTypeLbl;
    /// <summary>
    /// Parsed from the input box. 0 means no id has been entered.
    /// </summary>
    private ulong roleId = 0;
    private UIInput mInput;
    private Color selectLayer;
    private Color unSelectLayer;

    private void ShowType()
    {
        // The arrow is shown only for the officer tab, because SetTypeBtn ignores clicks when
        // BtnType is above 1.
        arrow_go.SetActive(BtnType == 1);
        switch (BtnType)
        {
            // Each case resets the office label and SetOffice, so a dropdown choice made earlier
            // is dropped whenever the officer tab is redrawn.
            case 1:
                officeType_lbl.text = Global.GetTip("P&N_A_P&9");
                none_lbl.text = Global.GetTip("P&N_A_P&10", Global.GetTip("P&N_A_P&2"));
                officeList.Sort(CompareItem);
                CreateItem(officeList);
                SetOffice = 2;
                break;
            case 2:
                officeType_lbl.text = Global.GetTip("P&N_P&7");
                none_lbl.text = Global.GetTip("P&N_A_P&10", Global.GetTip("P&N_P&7"));
                liftguardList.Sort(CompareItem);
                CreateItem(liftguardList);
                SetOffice = 9;

                break;
            case 3:
                officeType_lbl.text = Global.GetTip("P&N_A_P&1");
                none_lbl.text = Global.GetTip("P&N_A_P&10", Global.GetTip("P&N_A_P&1"));
                // The commander list is left unsorted because SetInfo and UpdateInfo put at most
                // one entry in it.
                CreateItem(commandList);
                SetOffice = 0;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Replaces the lists and adds the commander only when its roleId is positive. The officer tab
    /// is opened only on the first call. Later calls do not redraw until a tab is chosen or
    /// UpdateInfo runs.
    /// </summary>
    public void SetInfo(s_c_country_base_data info)
    {
        Info = info;
        officeList = Info.officeList;
        liftguardList = Info.soldierList;
        commandList.Clear();
        if (Info.commander.roleId > 0)
        {
            commandList.Add(Info.commander);
        }
        if (BtnType == 0)
        {
            OfficerClick(officer_go);
        }
    }
    private Coroutine cc;

    /// <summary>
    /// Input is ignored while it equals the placeholder tip. Otherwise characters are kept up to
    /// the first non-numeric one, which raises an alert and truncates the text there: "12a3"
    /// becomes "12" and roleId 12.
    /// </summary>
    public void InputChange()
    {
        string result = "";
        if (!mInput.value.Equals(Global.GetTip("P&N_A_P&8")))
        {
            string input = mInput.value;
            for (int i = 0; i < input.Length; i++)
            {
                if (!char.IsNumber(input[i]))
                {
                    Global.Alert(Global.GetTip("INPUT_TIP"));
                    break;
                }
                else
                {
                    result += input[i];
                }
            }
            // Writes the filtered text back to both the input box and the label, so the box never
            // keeps the rejected characters.
            mInput.value = roleId_lbl.text = result;
            // An empty result resets roleId to 0.
            if (!string.IsNullOrEmpty(result))
            {
                roleId = Convert.ToUInt64(result);
            }
            else
            {
                roleId = 0;
            }
        }
    }

    #region 界面控件
    //主体背景
    public GameObject bg_go;

    //领袖
    public GameObject command_go;
    public UILabel command_lbl;

    //近卫
    public GameObject liftguard_go;
    public UILabel liftguard_lbl;

    //官员
    public GameObject officer_go;
    public UILabel officer_lbl;

    //选择颜色背景
    public Transform select_tf;
    //下拉列表
    public UIScrollView item_sv;
    public Transform item_tf;

    //官职类型按钮
    public GameObject officeTypeBtn_go;
    public Transform officeSelect_tf;
    public UILabel btnItem_lbl;
    public UIScrollView btn_sv;
    public Transform btn_tf;
    //取消按钮
    public GameObject cancel_go;
    public UILabel cancel_lbl;

    //委任按钮
    public GameObject appoint_go;
    public UILabel appoint_lbl;

    //下拉按钮
    public GameObject arrow_go;

    //输入框
    public GameObject input_go;
    public UILabel roleId_lbl;

    //官职类型
    public GameObject officeType_go;
    public UILabel officeType_lbl;

    public Transform bg_tf;

    //无列表
    public GameObject none_go;
    public UILabel none_lbl;

    #endregion
    #region 事件

    private void OnClickCancel()
    {
        OnClickClose();
    }

    void SetBg()
    {
        // Builds the shared background frame titled with a tip text, giving OnClickClose as its
        // close callback, and shows it through the message dispatcher.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("P&N_A_P&7"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 756, 515);

        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    /// <summary>
    /// Hides the panel by scaling it to zero, not by deactivating it, so OnDestroy does not run and
    /// the message listeners stay registered. It then clears the id, restores the placeholder and
    /// asks the nation data model to send its open-info request.
    /// </summary>
    private void OnClickClose()
    {
        TransformExpand.AFSetScaleAll(transform, 0);
        mInput.value = "";
        roleId = 0;
        mInput.defaultText = Global.GetTip("P&N_A_P&8");
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_OpenInfo();
    }

    /// <summary>
    /// Orders guards by online ascending, with ties broken by joinTime ascending.
    /// </summary>
    private int CompareItem(SodierInfo left, SodierInfo right)
    {
        int compResult = 0;
           compResult = left.online.CompareTo(right.online);
          if (compResult == 0)
         {
            compResult =left.joinTime.CompareTo(right.joinTime);
        }
        return compResult;
    }

    /// <summary>
    /// Orders officers by office ascending, with ties broken by roleId ascending.
    /// </summary>
    private int CompareItem(OfficeRoleData left, OfficeRoleData right)
    {
        int compResult = 0;
        compResult = left.office.CompareTo(right.office);
        if (compResult == 0)
        {
           compResult = left.roleId.CompareTo(right.roleId);
        }
        return compResult;
    }

    /// <summary>
    /// Shows none_go for an empty list. With 5 pooled views and 3 entries, views 0–2 are shown and
    /// refreshed and views 3–4 are hidden. With 7 entries, 2 new views are created from the prefab.
    /// The grid is repositioned after the show and hide steps.
    /// </summary>
    public void CreateItem<T>(List<T> list)
    {
        none_go.SetActive(list.Count==0);
        for (int i = 0; i < list.Count; i++)
        {
            nationOfficeItemView item;
            if (i < itemList.Count)
            {
                item = itemList[i];
                GameObjectExpand.AFShow(item.gameObject);
            }
            else
            {
                item = Global.AddWidget<nationOfficeItemView>(item_tf, nationOfficeItem_pref);
                itemList.Add(item);
            }
            item.SetInfo(list[i]);
        }
        for (int i = list.Count; i < itemList.Count; i++)
        {
            GameObjectExpand.AFHide(itemList[i].gameObject);
        }
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Handles a dropdown entry. The previous label is recolored and the dropdown closed only when
    /// a selection already exists, so the automatic first selection made while SetTypeBtn builds
    /// the entries leaves the dropdown open.
    /// </summary>
    void OnCLickType(GameObject go)
    {
        if (selectTypeLbl != null)
        {
            selectTypeLbl.color = unSelectLayer;
            GameObjectExpand.AFHide(officeTypeBtn_go);
        }
        selectTypeLbl = go.GetComponentInChildren<UILabel>();
        selectTypeLbl.color = selectLayer;
        // Relies on SetTypeBtn naming each entry after its office id.
        SetOffice = int.Parse(go.name);
        officeType_lbl.text =JsonDB.Get_country_officeDB(SetOffice)._name;
        arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
        // Moves the single highlight object under the clicked entry.
        officeSelect_tf.SetParent(go.transform);
        TransformExpand.AFSetXYZ(officeSelect_tf, 0, 2, 0);
        GameObjectExpand.AFHideShow(officeSelect_tf.gameObject);
    }

    /// <summary>
    /// Polls once per frame for as long as the dropdown is active, and ends when it closes.
    /// </summary>
    IEnumerator CheckClick(GameObject button)
    {
        while (officeTypeBtn_go.activeSelf)
        {
            yield return 1;
            // Reacts to a mouse-button release or to the end of a single touch, and casts a ray
            // from the UI camera at that point into the NGUI layer.
            if ((Input.GetMouseButtonUp(0)) || (Input.touchCount == 1 && (Input.GetTouch(0).phase == TouchPhase.Ended)))
            {
                        Ray ray;
                        if (Input.GetMouseButtonUp(0))
                        {
                            ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                        }
                        else
                        {
                            ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                        }
                        RaycastHit hit;
                        bool isClickBtn = false;
                        if (Physics.Raycast(ray, out hit, 100000000, 1 << LayerMask.NameToLayer("NGUI")))
                         {
                            // A hit on the background, on the button passed in or on any dropdown
                            // entry keeps the dropdown open. Any other hit, or no hit at all,
                            // closes it.
                            if (hit.collider.gameObject != bg_go && hit.collider.gameObject != button &&hit.collider.gameObject.transform.parent!=btn_tf)
                            {
                                isClickBtn = true;
                            }
                        }
                        else
                        {
                            isClickBtn = true;
                        }

                        if (isClickBtn)
                        {
                            // Waits one more frame before hiding the dropdown and resetting the
                            // arrow.
                            yield return 1;
                            GameObjectExpand.AFHide(officeTypeBtn_go);
                            arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
                        }
                    }
        }
    }

    /// <summary>
    /// Works only while BtnType is 0 or 1, and toggles the dropdown.
    /// </summary>
    void SetTypeBtn()
    {
        if (BtnType> 1)
        {
            return;
        }
        officeTypeBtn_go.SetActive(!officeTypeBtn_go.activeSelf);
        if (officeTypeBtn_go.activeSelf)
        {
            // Stops any earlier watcher so that only one CheckClick runs.
            if (cc != null)
            {
                StopCoroutine(cc);
            }
            cc = StartCoroutine(CheckClick(arrow_go));
            arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Vertically;
            // Entries are built once, on the first opening, in the enumeration order of the config
            // dictionary.
            if (btn_tf.childCount<=0)
            {
                UILabel lbl;
                foreach (country_officeDB cfg in JsonDB.country_officeDBDict.Values)
                {
                    // Skips office ids 1 and 9. 9 is also the id ShowType uses for the guard tab.
                    if (cfg._office_id!=1 &&cfg._office_id !=9)
                    {
                        lbl = Global.AddWidget<UILabel>(btn_tf, btnItem_lbl.gameObject);
                        lbl.name = cfg._office_id.ToString();
                        lbl.text = cfg._name;
                        UIEventListener.Get(lbl.gameObject).onClick = OnCLickType;
                        GameObjectExpand.AFShow(lbl.gameObject);
                        // The first entry built becomes the selection when none exists, which sets
                        // SetOffice and the office label.
                        if (selectTypeLbl==null)
                        {
                            OnCLickType(lbl.gameObject);
                        }
                    }

                }
                btn_tf.GetComponent<UIGrid>().Reposition();
            }
            
        }
        else
        {
            arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
        }
    }

    /// <summary>
    /// With an id, it requests the role's name. The reply arrives through "Nation_RoleName" in
    /// Result_Name, which performs the appointment.
    /// </summary>
    private void OnClickSure()
    {
        if (roleId>0)
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_GetRoleName(roleId);
        }        
        else
        {
            // In this branch roleId is a ulong that is not above 0, so it is 0 and the alert is
            // always shown.
            if (roleId_lbl.text.Equals(Global.GetTip("P&N_A_P&8")) || this.roleId == 0)
            {
                Global.Alert(Global.GetTip("N_I_T"));
            }

        }
    }

    void SetUI()
    {
        SetBg();
    }

    /// <summary>
    /// An empty name sends the appointment immediately. Otherwise a confirmation shows the name and
    /// office label in orange.
    /// </summary>
    private void Result_Name(object param)
    {
        s_c_country_get_role_name result= (param as s_c_country_get_role_name);
        if (string.IsNullOrEmpty(result.roleName))
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Office(roleId, SetOffice, 1);
        }
        else
        {
          TipParam  tipParam =new TipParam();
            tipParam.Text = Global.GetTip("OFFICE_TIP", ColorFormatHelper.ChangeSingleUIColor(result.roleName, UtilUIColor.Orange), ColorFormatHelper.ChangeSingleUIColor(officeType_lbl.text, UtilUIColor.Orange));
            tipParam.TextPivot = UIWidget.Pivot.Center;
            // The callback reads roleId and SetOffice when the user confirms, not when the dialog
            // opens, so edits made in between change the request.
            tipParam.RCallBack= () =>
                {
                    ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Office(roleId, SetOffice, 1);
                };

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam,false);
        }

    }

    /// <summary>
    /// Replaces the lists from the appointment reply and redraws the current tab by reassigning
    /// BtnType. While btnType is 0 nothing is drawn.
    /// </summary>
    private void UpdateInfo(object param)
    {
        s_c_country_appointment_office result = (param as s_c_country_appointment_office);

        officeList = result.officeList;
        liftguardList = result.soldierList;
        commandList.Clear();
        if (result.commander.roleId > 0)
        {
            commandList.Add(result.commander);
        }
        BtnType = btnType;      
    }

    /// <summary>
    /// Stacks the child panels above the parent's depth: the list at +2, the dropdown at +3 and its
    /// scroll view at +5, so the dropdown draws over the list.
    /// </summary>
    void SetDepth()
    {
        int depth = GetComponentInParent<UIPanel>().depth;
        item_sv.GetComponent<UIPanel>().depth = depth + 2;
        officeTypeBtn_go.GetComponent<UIPanel>().depth = depth + 3;
        btn_sv.GetComponent<UIPanel>().depth = depth + 5;
    }

    /// <summary>
    /// Moves the shared highlight under the clicked tab button and resets its position and scale.
    /// </summary>
    private void SetSelect(GameObject go)
    {
        if (selectBtnGo != null)
        {
            UILabel lbl = selectBtnGo.transform.GetComponentInChildren<UILabel>();
        }
        selectBtnGo = go;
        
        UILabel lbl1 = selectBtnGo.transform.GetComponentInChildren<UILabel>();
        select_tf.SetParent(go.transform);
        TransformExpand.AFSetXYZ(select_tf, 0, 0, 0);
        TransformExpand.AFSetScaleAll(select_tf, 1);
        GameObjectExpand.AFHideShow(select_tf.gameObject);
    }
    # endregion
    /// <summary>
    /// Sets the dropdown label colors, registers the button and message handlers, shows the
    /// background, then fetches mInput, which InputChange and OnClickClose require.
    /// </summary>
    private void Awake()
    {
        selectLayer = AFUtil.BuildColor(132, 103, 93, 255);
        unSelectLayer = AFUtil.BuildColor(236, 231, 222, 255);
        AddUIListeners();
        AddListeners();
        SetUI();
        mInput = input_go.GetComponent<UIInput>();
    }
    private void Start()
    {
        SetDepth();
    }
    

    /// <summary>
    /// Removes the same method groups that AddListeners registered, so the dispatcher no longer
    /// calls into this destroyed object.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(command_go).onClick = CommandClick;
        UIEventListener.Get(liftguard_go).onClick = LiftguardClick;
        UIEventListener.Get(officer_go).onClick = OfficerClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(appoint_go).onClick = AppointClick;
        UIEventListener.Get(arrow_go).onClick = ArrowClick;
        UIEventListener.Get(officeType_go).onClick = OfficeTypeClick;
    }


    private void AddListeners()
    {
        MsgDispatch.AddListener("Nation_Office", UpdateInfo);
        MsgDispatch.AddListener("Nation_RoleName", Result_Name);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Nation_Office", UpdateInfo);
        MsgDispatch.RemoveListener("Nation_RoleName", Result_Name);
    }

    /// <summary>
    /// Each tab handler sets BtnType first, which redraws the list, and then moves the highlight.
    /// </summary>
    public void CommandClick(GameObject go)
    {
        PlaySound();
        BtnType = 3;
        SetSelect(go);
    }
    public void LiftguardClick(GameObject go)
    {
        PlaySound();
        BtnType = 2;
        SetSelect(go);
    }
    public void OfficerClick(GameObject go)
    {
        PlaySound();
        BtnType = 1;
        SetSelect(go);
    }

    public void CancelClick(GameObject go)
    {
        PlaySound();
        OnClickCancel();
    }
    public void AppointClick(GameObject go)
    {
        PlaySound();
        OnClickSure();
    }
    public void ArrowClick(GameObject go)
    {
        PlaySound();
        SetTypeBtn();
    }
    public void OfficeTypeClick(GameObject go)
    {

    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
