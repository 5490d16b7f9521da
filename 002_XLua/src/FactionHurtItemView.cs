/*
 * Fills one ranking row: Init stores the rank, role name and hurt number, writes each to its label
 * and tints all three labels with the same colour taken from the colors list.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using AllaNor;

public class FactionHurtItemView : MonoBehaviour
{
    public UILabel hurtNum_lbl;
    public UILabel roleName_lbl;
    public UILabel rankNum_lbl;

    public int rankNum;
    public string RoleName;
    public long hurtNum;

    public List<Color> colors = new List<Color>();


    private void AddUIListeners()
    {


    }
    private void AddListeners()
    {

    }
    private void RemoveListeners()
    {

    }

    public void Init(int _rank, string _name, long _hurt)
    {
        rankNum = _rank;
        RoleName = _name;
        hurtNum = _hurt;
        rankNum_lbl.text = rankNum.ToString();
        // The colour repeats every three ranks: rank 1 uses colors[1], rank 2 uses colors[2] and
        // rank 3 wraps to colors[0], so colors needs at least three entries.
        rankNum_lbl.color = colors[rankNum % 3];
        roleName_lbl.text = RoleName;
        roleName_lbl.color = colors[rankNum % 3];
        hurtNum_lbl.text = hurtNum.ToString();
        hurtNum_lbl.color = colors[rankNum % 3];
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
