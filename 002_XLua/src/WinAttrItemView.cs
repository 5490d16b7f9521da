using LogicLibrary;
using UnityEngine;

public class WinAttrItemView : MonoBehaviour
{
    public UILabel attrName_lbl;
    public UILabel attrValueCur_lbl;
    public UILabel attrValueNext_lbl;
    private WinPanelLogic panelLogic;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    /// <summary>
    /// Each attribute string is "attrId;value". When a max string is given, the label shows a
    /// "value - max" range instead of a single number. With no next string, the next label repeats
    /// the current value so both columns always fill.
    /// </summary>
    public void InitShowInfo(string curAttr, string nextAttr = "", string curAttrMax = "", string nextAttrMax = "")
    {
        string[] strArray = curAttr.Split(new char[] { ';' });
        string[] strArray2 = null;
        if (!string.IsNullOrEmpty(curAttrMax))
        {
            strArray2 = curAttrMax.Split(new char[] { ';' });
        }
        int result = 0;
        // Only the current string carries the attribute id; the next values reuse it, so an
        // unparsable id leaves result at 0 for them too.
        if (int.TryParse(strArray[0], out result))
        {
            string attributeName = Global.GetAttributeName(result, false, 0, false, false);
            character_attributeDB _character_attributeById = JsonDB.Get_character_attributeDB(result);
            this.attrName_lbl.text = attributeName + ":";
            this.GetPanelLogic().MyDebugLog("属性名称===" + attributeName);
            if (strArray2 != null)
            {
                float num2;
                if (float.TryParse(strArray[1], out num2))
                {
                    // Every value is scaled by (GetWingAddValue + 1) before formatting, so a base
                    // of 100 with a bonus of 0.2 shows as 120.
                    string attributeNum = Global.GetAttributeNum(result, num2 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                    float num3;
                    if (float.TryParse(strArray2[1], out num3))
                    {
                        // The range text is drawn only if both the value and its max parse;
                        // otherwise the current label keeps its old text.
                        string str5 = Global.GetAttributeNum(result, num3 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                        this.attrValueCur_lbl.text = StringHelper.GetAttackValueString(attributeNum, str5);
                    }
                }
            }
            else
            {
                float num4;
                if (float.TryParse(strArray[1], out num4))
                {
                    this.attrValueCur_lbl.text = Global.GetAttributeNum(result, num4 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                }
            }
        }
        if (!string.IsNullOrEmpty(nextAttr))
        {
            string[] strArray3 = nextAttr.Split(new char[] { ';' });
            string[] strArray4 = null;
            if (!string.IsNullOrEmpty(nextAttrMax))
            {
                strArray4 = nextAttrMax.Split(new char[] { ';' });
            }
            // A next max is used only when nextAttrMax is non-empty; a current max alone does not
            // make the next value a range.
            if (strArray4 != null)
            {
                float num5;
                if (float.TryParse(strArray3[1], out num5))
                {
                    string str6 = Global.GetAttributeNum(result, num5 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                    float num6;
                    if (float.TryParse(strArray4[1], out num6))
                    {
                        string str7 = Global.GetAttributeNum(result, num6 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                        this.attrValueNext_lbl.text = StringHelper.GetAttackValueString(str6, str7);
                    }
                }
            }
            else
            {
                float num7;
                if (float.TryParse(strArray3[1], out num7))
                {
                    this.attrValueNext_lbl.text = Global.GetAttributeNum(result, num7 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                }
            }
        }
        else if (strArray2 != null)
        {
            float num8;
            if (float.TryParse(strArray[1], out num8))
            {
                string str8 = Global.GetAttributeNum(result, num8 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                float num9;
                if (float.TryParse(strArray2[1], out num9))
                {
                    string str9 = Global.GetAttributeNum(result, num9 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                    this.attrValueNext_lbl.text = StringHelper.GetAttackValueString(str8, str9);
                }
            }
        }
        else
        {
            float num10;
            if (float.TryParse(strArray[1], out num10))
            {
                this.attrValueNext_lbl.text = Global.GetAttributeNum(result, num10 * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
            }
        }
    }

    private WinPanelLogic GetPanelLogic()
    {
        if (this.panelLogic == null)
        {
            this.panelLogic = ModelManager.Instance.Get<WinPanelLogic>();
        }
        return this.panelLogic;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
