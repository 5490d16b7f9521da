/*
 * Shows a panel for giving one guild member a new title. Init reads the member's current title,
 * name and role id, then fills a dropdown with the titles that the local player's own title may
 * grant. The list is sorted by id, highest first, and leaves out the member's current title.
 * Button objects are reused between calls, and the first entry is selected. The chosen id is kept
 * in GuildTitle until the appoint button sends a change-title request, asks for fresh member lists
 * and closes the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ObnoRio;
using DataLibrary;
using System.Linq;

public class GuildAppointPanelView : CustomBehavior
{
    /// <summary>
    /// Label colours for the selected and unselected dropdown entries. Awake assigns them, so they
    /// hold default values before then.
    /// </summary>
    private Color selectCol;
    private Color unSelectCol;

    private guildMemberItemView itemView;
    /// <summary>
    /// Pool of dropdown buttons. Init reuses them by index, creates one only when the list outgrows
    /// the pool and hides any extras, so calling Init again does not duplicate buttons. Each
    /// button's name holds its title id as text, which ChangeOfficeId parses back.
    /// </summary>
    private List<GameObject> btnList = new List<GameObject>();
    private Coroutine cc;

    /// <summary>
    /// Title id currently picked in the dropdown. It stays 0 unless ChangeOfficeId runs, which Init
    /// does only when at least one title is listed.
    /// </summary>
    private int GuildTitle;

    //设置标题
    private void SetBg()
    {
        // Asks the shared background prefab to draw a 642 by 392 frame under bg_tf, with a title
        // from the tip table and its close action wired to OnClickClose.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("G_APPOINT_T"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 642, 392);
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    //初始化
    private string roleID = "";
    private string nameStr;
    public UILabel other_lbl;
    public Transform bg_tf;
    public GameObject officeArrow_go;
    public GameObject mask_go;
    public GameObject office_go;
    public GameObject officeItem_go;
    public UIScrollView item_sv;
    public Transform item_tf;

    public override void Init(object param)
    {
        // param is expected as "title id;name;role id". All three parts are indexed, so a string
        // with fewer parts throws before anything is shown.
        string[] tempStr = param.ToString().Split(';');
        int office = System.Convert.ToInt32(tempStr[0]);
        nameStr = StringHelper.GetShortName(tempStr[1]);
        roleID = tempStr[2];

        GuildTitleDB titleDB = JsonDB.Get_GuildTitleDB(office);
        if (titleDB != null)
        {
            string nameText = ColorFormatHelper.GetUIColorStr(UtilUIColor.Brown_Light,true)
                + Global.GetTip("P&N_A_P&5") + this.nameStr;
            name_lbl.text = nameText;
            office_lbl.text = titleDB._name;
            other_lbl.text = "(" + titleDB._name + ")";
        }

        // If the local character's title has no table row, the method returns here, the dropdown
        // stays empty and GuildTitle is never set.
        GuildTitleDB myTitleDB = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);
        if (myTitleDB == null)
        {
            return;
        }
        string[] titleList = myTitleDB._canChgTitle.ToString().Split(';');
        // Bubble sort on the integer values, highest first: "205;213;210" becomes 213, 210, 205.
        // Sorting the strings as text would put "99" after "100".
        for (int i = 0; i < titleList.Length - 1; i++)
        {
            for (int j = 0; j < titleList.Length - 1 - i; j++)
            {
                if (int.Parse(titleList[j]) < int.Parse(titleList[j + 1]))
                {
                    string temp = titleList[j];
                    titleList[j] = titleList[j + 1];
                    titleList[j + 1] = temp;
                }
            }
        }

        int count = 0;
        for (int i = 0; i < titleList.Length; i++)
        {
            // Leaves out the member's current title. With office 210 and the sorted list 213, 210,
            // 205, only 213 and 205 become buttons.
            if (int.Parse(titleList[i]) != office)
            {
                GameObject go;
                if (count < btnList.Count)
                {
                    go = btnList[count];
                }
                else
                {
                    go = Global.AddWidget<Transform>(item_tf, officeItem_go).gameObject;
                    btnList.Add(go);
                    // The click handler is attached only when a button is created; reused buttons
                    // keep the one they already have.
                    UIEventListener.Get(go).onClick = OnClickOfficeItem;
                }
                go.name = titleList[i];
                UILabel tlbl = Global.FindChild(go.transform, "name").GetComponent<UILabel>();
                GuildTitleDB guildTitleDB = JsonDB.Get_GuildTitleDB(int.Parse(titleList[i]));
                if (guildTitleDB != null)
                {
                    tlbl.text = guildTitleDB._name;
                }
                go.AFShow();
                count++;
            }
        }
        for (int i = count; i < btnList.Count; i++)
        {
            btnList[i].AFHide();
        }
        //官位默认第一位
        if (count > 0)
        {
            // btnList[0] is always a shown entry, because filling starts at index 0. It holds the
            // highest id still listed, so that becomes the default choice.
            ChangeOfficeId(btnList[0]);
        }
        // Hides the template that AddWidget clones, so it does not appear as an extra entry.
        officeItem_go.AFHide();
    }

    private void OnSelectItem(object param)
    {
        itemView = param as guildMemberItemView;
    }

    //点击官位
    private void ChangeOfficeId(GameObject go)
    {
        string goName = go.name;
        GuildTitle = int.Parse(goName);
        // Matches buttons by name against the clicked one. The match copies its label into
        // office_lbl and gets full alpha and selectCol; every other button is dimmed to 0.04
        // alpha. The dropdown is then closed.
        for (int i = 0; i < btnList.Count; i++)
        {
            UISprite btnSpr = Global.FindChild(btnList[i].transform, "bgSpr").GetComponent<UISprite>();
            UILabel btnLbl = Global.FindChild(btnList[i].transform, "name").GetComponent<UILabel>();
            if (btnList[i].name.Equals(goName))
            {
                office_lbl.text = btnLbl.text;
                btnLbl.color = selectCol;
                btnSpr.alpha = 1f;
            }
            else
            {
                btnSpr.alpha = 0.04f;
                btnLbl.color = unSelectCol;
            }
        }
        OnHideOffice();
    }

    //点击官位下拉菜单
    private void OnClickOfficeItem(GameObject go)
    {
        PlaySound();
        ChangeOfficeId(go);
    }
    //点击空的地方关闭下拉菜单
    public GameObject box_go;
    /// <summary>
    /// Checks once per frame while the dropdown is open. On a mouse release or a single-touch end,
    /// it raycasts on the NGUI layer. Hitting anything other than box_go or the given button, or
    /// hitting nothing, closes the dropdown and ends the loop.
    /// </summary>
    private IEnumerator CheckClick(GameObject button)
    {
        while (office_go.activeSelf)
        {
            if (Input.GetMouseButtonUp(0) || Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Ray worldRay;
                if (Input.GetMouseButtonUp(0))
                {
                    worldRay = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                }
                else
                {
                    worldRay = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                }
                RaycastHit hit;
                if (Physics.Raycast(worldRay, out hit, 100000000f, 1 << LayerMask.NameToLayer("NGUI")))
                {
                    if (hit.collider.gameObject != box_go.gameObject && hit.collider.gameObject != button)
                    {
                        OnHideOffice();
                        break;
                    }
                }
                else
                {
                    OnHideOffice();
                    break;
                }
            }
            yield return 1;
        }
    }
    public GameObject arrow_go;
    public UILabel name_lbl;
    public UILabel office_lbl;
    private void OnClickClose()
    {
        UIManager.GetInstance().Close("guildappointpanel");
    }
    //点击任命
    private void OnClickAppoint()
    {
        // Title id 213 goes through a confirmation dialog, and the request is sent only when the
        // dialog calls RCallBack. Every other id sends the request at once.
        if (GuildTitle == 213)
        {
            TipParam tipP = new TipParam();
            tipP.Title = Global.GetTip("G_APPOINT_T");
            tipP.Text = Global.GetTip("APPOINT_T1",nameStr);
            tipP.TextPivot = UIWidget.Pivot.Center;
            tipP.RCallBack = () => {
                if (Global.mInterClient != null)
                {
                    GuildSystemViewData action = ModelManager.Instance.Get<GuildSystemViewData>();
                    action.Send_ChangeTitle(this.roleID, 1, this.GuildTitle);
                }
            };
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipP, false);
        }
        else
        {
            //发送任命请求
            GuildSystemViewData action = ModelManager.Instance.Get<GuildSystemViewData>();
            action.Send_ChangeTitle(roleID, 1, GuildTitle);
        }

        // The two member-list requests, with arguments 100 and 101, are issued straight away. They
        // do not wait for the title change or for the confirmation.
        Global.mInterClient.ListGuildMember(Global.mInterClient.mMainCharacter.mGuildName, 100);
        Global.mInterClient.ListGuildMember(Global.mInterClient.mMainCharacter.mGuildName, 101);
        OnClickClose();
    }
    //隐藏官职
    private void OnHideOffice()
    {
        office_go.AFHide();
        // A vertical flip marks the arrow as closed; ArrowClick clears the flip when the dropdown
        // opens.
        arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Vertically;
    }

    private void Awake()
    {
        selectCol = AFUtil.BuildColor(132, 103, 93);
        unSelectCol = AFUtil.BuildColor(236, 231, 222);
        //设置标题
        SetBg();
        OnHideOffice();
        AddUIListeners();
    }
    private void OnDestroy()
    {
        OnClickClose();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(arrow_go).onClick = ArrowClick;
        UIEventListener.Get(appoint_go).onClick = AppointClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    private void AddListeners()
    { }

    private void RemoveListeners()
    { }

    public GameObject appoint_go;
    public GameObject cancel_go;

    public void MaskClick(GameObject go)
    {
        OnHideOffice();
        PlaySound();
    }
    public void ArrowClick(GameObject go)
    {
        // Toggles the dropdown and keeps the arrow's orientation in step with it.
        office_go.SetActive(!office_go.activeSelf);
        if (office_go.activeSelf)
        {
            arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Nothing;
        }
        else
        {
            arrow_go.GetComponent<UISprite>().flip = UIBasicSprite.Flip.Vertically;
        }
        PlaySound();
    }
    public void AppointClick(GameObject go)
    {
        PlaySound();
        OnClickAppoint();
        OnClickClose();
    }
    public void CancelClick(GameObject go)
    {
        PlaySound();
        OnClickClose();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
