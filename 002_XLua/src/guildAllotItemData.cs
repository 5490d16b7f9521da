/*
 * Shows one guild member row in the allotment list. SetData fills the name, allotted count and
 * contribution, stores the role id and sets the grey state. AllotClick then sends message 990 with
 * that role id, and SetNum or SetBtn update the count or grey state later.
 */
using UnityEngine;
using GameActivity2;

/// <summary>
/// 分配元宝界面列表项
/// </summary>
public class guildAllotItemData : MonoBehaviour
{
    public UILabel name_lbl;
    public UILabel contribution_lbl;
    public UILabel num_lbl;
    public UIButton allot_btn;
    string Id;

    public void AllotClick()
    {
        C_S_GuildRebateAllocationGift data = new C_S_GuildRebateAllocationGift();
        data.sRoleId = Id;
        Global.SendLuaMsg<C_S_GuildRebateAllocationGift>("GameActivity", 990, data);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(object param, bool isGrey)
    {
        GuildRebateAllocationNode tmp = param as GuildRebateAllocationNode;
        Id = tmp.sRoleId;
        name_lbl.text = StringHelper.GetShortName(tmp.sName);
        num_lbl.text = tmp.nGetAllocationNum + "";
        // Contribution is counted in hundredths of a percent: 1234 becomes 12.34, which rounds to
        // 12.3, shown as "12.3%".
        contribution_lbl.text = System.Math.Round((float)tmp.nContribution / 100, 1) + "%";
        SetBtn(isGrey);
    }
    /// <summary>
    /// 更新分配数量
    /// </summary>
    /// <param name="num"></param>
    public void SetNum(int num)
    {
        num_lbl.text =num + "";
       
    }
    public void SetBtn(bool isGrey)
    {
        // The label passed is the first UILabel found under the button.
        Global.SetGrey(allot_btn.GetComponent<UISprite>(),allot_btn.transform.GetComponentInChildren<UILabel>(), isGrey);
    }
}
