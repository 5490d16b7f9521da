/*
 * Shows one row of a nation office list, with a name, an office title and a remove button, for an
 * office holder, a soldier or a commander. SetInfo picks the source by exact runtime type, records
 * roleId and officeId, and shows remove_go only when the row allows it and IsShowRemove agrees.
 * Clicking remove_go opens a confirm window, and only its confirm callback sends the office
 * request.
 */
using CampWar;
using Country;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class nationOfficeItemView : MonoBehaviour
{
    #region 成员变量
    private ulong roleId;
    private int officeId;

    public UILabel name_lbl;
    public GameObject remove_go;
    public UILabel officeName_lbl;
    public GameObject bg_go;
    #endregion

    #region UI
    public void SetInfo<T>(T info)
    {
        bool isShowRemove = true;
        string name = "";
        string officeName = "";

        #region Info information analysis
        // Exact type comparison, so subclasses fall through to the last branch, and a null info
        // throws here.
        if (info.GetType() == typeof(Country.OfficeRoleData))
        {
            Country.OfficeRoleData data = info as Country.OfficeRoleData;
            name = data.name;
            officeName = JsonDB.Get_country_officeDB(data.office)._name;
            // Only office-holder rows can hide remove: an office of 1 or lower hides it, while
            // soldier and commander rows keep true.
            isShowRemove = (data.office > 1);
            roleId = data.roleId;
            officeId = data.office;
        }
        else if (info.GetType() == typeof(Country.SodierInfo))
        {
            Country.SodierInfo data = info as Country.SodierInfo;
            name = data.name;
            officeName = JsonDB.Get_country_officeDB(data.office)._name;
            roleId = data.roleId;
            officeId = data.office;
        }
        else
        {
            // Any other type is treated as CommanderInfo; a different type leaves data null and
            // throws. Commanders use the fixed label and officeId 0.
            Country.CommanderInfo data = info as Country.CommanderInfo;
            name = data.name;
            officeName = Global.GetTip("P&N_A_P&1");
            roleId = data.roleId;
            officeId = 0;
        }
        #endregion

        name_lbl.text = StringHelper.GetShortName(name);
        officeName_lbl.text = officeName;
        remove_go.SetActive(isShowRemove && IsShowRemove());
    }

    /// <summary>
    /// True only when IsCanAppoint succeeds and officeDB._office_id differs from this row's office;
    /// for example, _office_id 3 against a row with officeId 3 gives false.
    /// </summary>
    private bool IsShowRemove()
    {
        bool result = false;
        country_officeDB db = NationSystemPanelViewData.officeDB;
        //部长<=我=任命者大于我.
        if (ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanAppoint() && db._office_id != this.officeId)
        {
            result = true;
        }

        return result;
    }
    #endregion

    #region 监听设置

    #region Mono
    private void Awake()
    {
        AddUIListeners();
    }
    #endregion

    private void AddUIListeners()
    {
        UIEventListener.Get(this.remove_go).onClick = RemoveClick;
        UIEventListener.Get(this.bg_go).onClick = BgClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void RemoveClick(GameObject go)
    {
        PlaySound();

        TipParam param = new TipParam();
        param.Text = Global.GetTip("R_O_TIP");
        param.TextPivot = UIWidget.Pivot.Center;
        // Copies are needed because the lambda would otherwise read the fields when it runs, so a
        // row refilled by SetInfo before confirmation would dismiss the wrong role.
        ulong targetRoleId = roleId;
        int targetOfficeId = officeId;
        param.RCallBack = () =>
        {
            // The final argument 2 selects the dismiss action; roleId and officeId are taken when
            // the dialog opens.
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Office(targetRoleId, targetOfficeId,2);
        };
        // Nothing is sent unless the confirm window invokes RCallBack.
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }

    public void BgClick(GameObject go)
    {

    }
    #endregion

    #region 音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
