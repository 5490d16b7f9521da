/*
 * Row view for one god beast set bonus: it shows whether the set is active or how many pieces are
 * held against the required count, the set name, and one line per bonus attribute parsed from the
 * set's attribute string.
 */
using System;
using UnityEngine;
using AllaNor;
using DataLibrary;


public class godBeastAttriItemView : MonoBehaviour
{
    public UILabel state_lbl;
    public UILabel name_lbl;
    public UILabel haveAttri_lbl;

    public void SetDB(godBeast_suitDB dB, bool isActive, int num = 0)
    {            
        string strNum = "";

        if (isActive)
           strNum = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("A_B_T_2"), UtilUIColor.Green);
        else
            strNum = ColorFormatHelper.ChangeSingleUIColor(StringHelper.BuildString(" （", num, "/", dB._num, "）"), UtilUIColor.Yellow_Light);
        
         state_lbl.text = strNum;

        name_lbl.text = dB._name;

        CreateAttr(dB._attr);
    }

    private void CreateAttr(string str)
    {
        
        haveAttri_lbl.text = "";

        // The label is cleared first because each entry appends; "3;100|5;20" yields two lines,
        // attribute 3 plus 100 and attribute 5 plus 20, each ending in a newline.
        var strs = str.Split('|');

        foreach(var v in strs)
        {
            var _strs = v.Split(';');
            var attriID = Convert.ToInt32(_strs[0]);
            var attriNum = Convert.ToInt32(_strs[1]);
            var attriName = Global.GetDBAttriTypeName(attriID);
            var strAttriValue = Global.GetAttributeNum(attriID, attriNum);

            haveAttri_lbl.text = StringHelper.BuildString(haveAttri_lbl.text, attriName, "+", strAttriValue, "\n");

        }
    }

    void AddUIListeners()
    {

    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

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

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
