/*
 * Fills one row of the list that FactionBanditRankView.CreatItem builds: Init stores the name and
 * the three counts and writes each one to its label.
 */
using UnityEngine;
using AllaNor;

public class JiShaRankItemView : MonoBehaviour
{
    public UILabel roleName_lbl;
    public UILabel roleExp_lbl;
    public UILabel bangGong_lbl;
    public UILabel jiShaNum_lbl;


    public string roleName;
    public int roleJiSha;
    public long roleExp;
    public int bangGongNum;


    private void AddUIListeners()
    {


    }
    private void AddListeners()
    {

    }
    private void RemoveListeners()
    {

    }

    public void Init(string _name, int _jisha, long _exp, int _banggongNum)
    {
        // The name passes through StringHelper.GetShortName first, so roleName holds the shown
        // text rather than the raw name.
        roleName = StringHelper.GetShortName(_name);
        roleJiSha = _jisha;
        roleExp = _exp;
        bangGongNum = _banggongNum;
        roleName_lbl.text = roleName;
        roleExp_lbl.text = roleExp.ToString();
        bangGong_lbl.text = bangGongNum.ToString();
        jiShaNum_lbl.text = roleJiSha.ToString();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
