/*
 * Draws one attribute row. The label shows the attribute name and formatted value behind a fixed
 * NGUI color code. An optional change amount shows beside it with an up or down arrow.
 */
using System;
using UnityEngine;

public class hiddenWeaponAttriItemView : MonoBehaviour
{
    private string color = "[705446]";
    private string gree = "[367B3A]";
    private string red = "[B73527]";
    public UILabel type_lbl;
    public UILabel add_lbl;
    public UISprite arrow_spr;

    #region MyRegion
    public void SetUI(int type, int value,  int add = 0)
    {
        string typeStr = Global.GetDBAttriTypeName(type);
        string valueStr = Global.GetAttributeNum(type, value);
        string str = StringHelper.BuildString(typeStr, "  ", valueStr);
        type_lbl.text = color + str;
        if (add != 0)
        {
            // Green is the default and is kept for gains. For add = -5 the arrow becomes
            // img_jiantou4, the color red, and the label shows 5.
            string numColor = gree;
            if (add > 0)
            {
                arrow_spr.spriteName = "img_jiantou3";
            }
            else
            {
                arrow_spr.spriteName = "img_jiantou4";
                numColor = red;
            }
            add_lbl.text = StringHelper.BuildString(numColor, Math.Abs(add));
        }
        // When add is 0, only the change label is hidden; the arrow sprite keeps whatever name it
        // had before.
        add_lbl.gameObject.SetActive(add != 0);
    }

    public void SetUI(string str)
    {
        // Writes the text exactly as given, with no color prefix, and leaves the change label as
        // it was.
        type_lbl.text = str;
    }

    #endregion

    #region MonoBehaviour(生命周期等函数
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 开关界面音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
