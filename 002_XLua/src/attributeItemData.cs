/*
 * A UI row with a name label and a value label that shows one attribute. Text can be given
 * ready-made, or built from an attribute type id and a number through the Global name and number
 * helpers. It can also be parsed from a "type;number" string. Optional font size, value x
 * position, value width, colors and outline effects adjust the look.
 */
using System;
using UnityEngine;

public class attributeItemData : MonoBehaviour
{
    public UILabel type_lbl;
    public UILabel num_lbl;

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void SetPos(int _Pos_x)
	{
		num_lbl.transform.AFSetX((float)_Pos_x);
	}

    public void SetInfo(string type, string value,
            int size = 0, int num_width = 0
        )
    {
		type_lbl.text = type;
		num_lbl.text = value;
		if (size > 0)
		{
			type_lbl.fontSize = size;
			num_lbl.fontSize = size;
		}
		// A width is only forced when the value label does not resize itself freely; otherwise the
		// label's own sizing is left alone.
		if (num_width > 0 && num_lbl.overflowMethod != UILabel.Overflow.ResizeFreely)
		{
			num_lbl.width = num_width;
		}
    }

    public void SetSizeOrPos(int size=0, int pos=0)
    {
        if (size > 0)
        {
            type_lbl.fontSize = size;
            num_lbl.fontSize = size;
        }
        // Zero or negative positions are ignored, so this cannot move the value label to x = 0.
        if (pos > 0)
        {
            SetPos(pos);
        }
    }

    // 统一设置颜色
    public void SetColor(Color cor, bool isAll=false)
    {
        if(isAll)
            type_lbl.color = cor;
        num_lbl.color = cor;
    }

    public void SetEffColor(Color cor, bool isAll=false,
                UILabel.Effect effStyle = UILabel.Effect.Outline)
    {
        if(isAll)
        {
            type_lbl.effectStyle = effStyle;
            type_lbl.effectColor = cor;
        }
        num_lbl.effectStyle = effStyle;
        num_lbl.effectColor = cor;
    }

    public void SetInfo(int type, long value, 
            int pos=0, int size=0)
    {
        SetSizeOrPos(size, pos);

        NumToStr(type, value);
    }

	public void SetInfo(string attri, int size=0)
	{
		string[] txtarr = attri.Split(';');
		// Input such as "3;150" gives type 3 and value 150. A string with no ';' leaves both
		// labels unchanged, and non-numeric parts make the parse throw.
		if (txtarr.Length > 1)
		{
			int type = int.Parse(txtarr[0]);
			long NUM = long.Parse(txtarr[1]);
			NumToStr(type, NUM);
		}
	}

    private void NumToStr(int type, long value)
    {
        string name = Global.GetDBAttriTypeName(type, false);
        string numStr = Global.GetAttributeNum(type, value, false, 2);
        type_lbl.text = name;
        num_lbl.text = numStr;
    }
}
