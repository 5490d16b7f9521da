/*
 * Holds one row of a ranking list. Init stores the rank, shortened names, levels and points, then
 * Refresh copies them into the labels.
 */
using UnityEngine;

public class RoleItemView : MonoBehaviour
{
    public UILabel roleName_lbl;
    public UILabel contributeNum_lbl;
    public UILabel roleLevel_lbl;
    public UILabel factionLevel_lbl;
    public UILabel paiMingNum_lbl;
    public UILabel factionName_lbl;
    public UIDragScrollView dragSv;
    public int rank;
    public string roleName;
    public int roleLevel;
    public string factionName;
    public int factionLevel;
    public int Jifen;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    public void Init(int _rankid, string _name, int _level, string _f_name, int _f_level, int _jifen, UIScrollView uIScroll = null)
    {
        this.rank = _rankid;
        // Both names go through StringHelper.GetShortName, so the fields keep the shortened text
        // rather than the input.
        this.roleName = StringHelper.GetShortName(_name);
        this.roleLevel = _level;
        this.factionName = StringHelper.GetShortName(_f_name);
        this.factionLevel = _f_level;
        this.Jifen = _jifen;
        // Without a drag component the scroll view argument is ignored. With one, dragging the row
        // moves the given scroll view, and a null argument clears that link.
        if (this.dragSv != null)
        {
            this.dragSv.scrollView = uIScroll;
        }
        this.Refresh();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Call this again after changing the public fields to redraw the row.
    /// </summary>
    public void Refresh()
    {
        this.roleName_lbl.text = this.roleName;
        this.contributeNum_lbl.text = this.Jifen.ToString();
        this.roleLevel_lbl.text = this.roleLevel.ToString();
        this.factionLevel_lbl.text = this.factionLevel.ToString();
        this.factionName_lbl.text = this.factionName;
        this.paiMingNum_lbl.text = this.rank.ToString();
    }

    private void RemoveListeners()
    {
    }
}
