/*
 * Fills one tooltip row for an equipment attribute: attr_lbl gets the colored name and value, and
 * when a change amount is nonzero, tag_spr shows an arrow while addAttr_lbl shows the amount's
 * size. InitData builds the text from an attribute key through the Global formatting helpers.
 * InitSpecialData takes an already written description instead.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class RoleEquipTipsAttrView : MonoBehaviour
{
    public UILabel addAttr_lbl;
    public UISprite tag_spr;
    public UILabel attr_lbl;
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    #region 数据初始化

    public void InitData(String str)
    {
        attr_lbl.text = str;
    }

    //使用属性表来初始化当前面板
    public void InitData(int key, long value, long add = 0, long str_add = 0,int job=0)
    {
        var titleColor = ColorFormatHelper.GetAttrTypeColorHex();
        var valueColor = ColorFormatHelper.GetAttrValueColorHex();

        // The name is wrapped in the title color and closed with "[-]", then the formatted value
        // follows in the value color.
        attr_lbl.text = StringHelper.BuildString(titleColor, Global.GetAttributeName(key,true,job), "[-]    ", valueColor, Global.GetAttributeNum(key, value));
        // Only a positive str_add gets the green "(+n)" suffix; zero or negative adds nothing.
        if (str_add > 0)
        {
            attr_lbl.text = StringHelper.BuildString(attr_lbl.text, "  [078707](+", str_add, ")[-]");
        }
        if (add != 0)
        {
            tag_spr.gameObject.AFShow();

            // A negative change picks the "img_jiantou4" sprite and a positive one picks
            // "img_jiantou3".
            if (add < 0)
            {
                tag_spr.spriteName = "img_jiantou4";
            }
            else
            {
                tag_spr.spriteName = "img_jiantou3";
            }
            // The sign is dropped by Mathf.Abs, so direction shows only through the arrow and the
            // color; for example, add = -5 shows img_jiantou4 and 5 formatted for the key.
            addAttr_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetEnoughColorHex(add > 0, true), Global.GetAttributeNum(key, Mathf.Abs(add)).ToString());
        }

        else
        {
            // A zero change hides the arrow.
            tag_spr.gameObject.AFHide();
        }
    }
    //除开属性表的特殊属性
    public void InitSpecialData(string desc, long add = 0)
    {
        attr_lbl.text = desc;
        if (add != 0)
        {
            tag_spr.gameObject.AFShow();

            if (add < 0)
            {
                tag_spr.spriteName = "img_jiantou4";
            }
            else
            {
                tag_spr.spriteName = "img_jiantou3";
            }
            // Unlike InitData, the absolute amount is shown as a plain number, not formatted per
            // attribute.
            addAttr_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetEnoughColorHex(add > 0, true), Mathf.Abs(add).ToString());
        }

        else
        {
            tag_spr.gameObject.AFHide();
        }

    }
    #endregion

    #region OnBtn
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
