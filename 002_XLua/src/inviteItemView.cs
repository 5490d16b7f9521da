using UnityEngine;
using AllaNor;
using DataLibrary;
using guildpack;
using MessageLibrary;
using XLua;

/// <summary>
/// One invitation row; it keeps only the guild name, which is what both buttons send back.
/// </summary>
public class inviteItemView : MonoBehaviour
{
    private string guildName = "";
    public UILabel text_lbl;
    public GameObject sure_go;
    public GameObject refuse_go;

    public void Init(InviteJoinGuildNode node)
    {
        this.guildName = node.sGuildName;
        // The tip receives the inviter's short name and the guild's short name, in that order.
        this.text_lbl.text = StringHelper.BuildString(new object[2]
        {
            ColorFormatHelper.GetDefaultColorHex(),
            Global.GetTip("Invite_join_guild", new object[2]
            {
                StringHelper.GetShortName(node.sName),
                StringHelper.GetShortName(node.sGuildName)
            })
        });
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.sure_go).onClick = new UIEventListener.VoidDelegate(this.SureClick);
        UIEventListener.Get(this.refuse_go).onClick = new UIEventListener.VoidDelegate(this.RefuseClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void SureClick(GameObject go)
    {
        this.PlaySound();
        // Result code 1 means accept and 2 means decline; both use the full guild name, not the
        // shortened one.
        ModelManager.Instance.Get<GuildSystemViewData>().Send_InviteResult(1, this.guildName);
    }

    public void RefuseClick(GameObject go)
    {
        this.PlaySound();
        ModelManager.Instance.Get<GuildSystemViewData>().Send_InviteResult(2, this.guildName);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
