/*
 * Fills one attribute row with a name label, a current-value label and a next-value label, each
 * value scaled by the panel logic's GetWingAddValue. Inputs are ';'-separated strings whose first
 * field is the attribute id and whose second field is the numeric value. When a matching max
 * string is given, the label shows a pair built by StringHelper.GetAttackValueString instead of a
 * single number. The WinPanelLogic used for scaling and logging is fetched lazily from
 * ModelManager and cached.
 */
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
    /// curAttr must be non-null and hold at least two ';' fields, because strArray[1] is read
    /// without a length check. The same holds for nextAttr, curAttrMax and nextAttrMax whenever
    /// they are non-empty.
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
        // The attribute id parsed from curAttr is also used to format the next value. If it fails
        // to parse, result stays 0, the name and current labels are left unchanged, and the
        // next-value branches below still run with id 0.
        if (int.TryParse(strArray[0], out result))
        {
            string attributeName = Global.GetAttributeName(result, false, 0, false, false);
            character_attributeDB _character_attributeById = JsonDB.Get_character_attributeDB(result);
            this.attrName_lbl.text = attributeName + ":";
            this.GetPanelLogic().MyDebugLog("属性名称===" + attributeName);
            if (strArray2 != null)
            {
                float curValue;
                if (float.TryParse(strArray[1], out curValue))
                {
                    // Each value is multiplied by GetWingAddValue + 1; for example, a value of 100
                    // with GetWingAddValue 0.25 is formatted as 125.
                    string attributeNum = Global.GetAttributeNum(result, curValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                    float curMaxValue;
                    if (float.TryParse(strArray2[1], out curMaxValue))
                    {
                        string curMaxText = Global.GetAttributeNum(result, curMaxValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                        // The label changes only when both the value and its max parse; a failed
                        // parse leaves the previous text in place.
                        this.attrValueCur_lbl.text = StringHelper.GetAttackValueString(attributeNum, curMaxText);
                    }
                }
            }
            else
            {
                float curValue;
                if (float.TryParse(strArray[1], out curValue))
                {
                    this.attrValueCur_lbl.text = Global.GetAttributeNum(result, curValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                }
            }
        }
        // With nextAttr given, the next label shows the next value, paired with nextAttrMax when
        // that is non-empty regardless of curAttrMax. Otherwise it repeats the current value,
        // paired with curAttrMax when present.
        if (!string.IsNullOrEmpty(nextAttr))
        {
            string[] strArray3 = nextAttr.Split(new char[] { ';' });
            string[] strArray4 = null;
            if (!string.IsNullOrEmpty(nextAttrMax))
            {
                strArray4 = nextAttrMax.Split(new char[] { ';' });
            }
            if (strArray4 != null)
            {
                float nextValue;
                if (float.TryParse(strArray3[1], out nextValue))
                {
                    string nextText = Global.GetAttributeNum(result, nextValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                    float nextMaxValue;
                    if (float.TryParse(strArray4[1], out nextMaxValue))
                    {
                        string nextMaxText = Global.GetAttributeNum(result, nextMaxValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                        this.attrValueNext_lbl.text = StringHelper.GetAttackValueString(nextText, nextMaxText);
                    }
                }
            }
            else
            {
                float nextValue;
                if (float.TryParse(strArray3[1], out nextValue))
                {
                    this.attrValueNext_lbl.text = Global.GetAttributeNum(result, nextValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                }
            }
        }
        else if (strArray2 != null)
        {
            float curValue;
            if (float.TryParse(strArray[1], out curValue))
            {
                string curText = Global.GetAttributeNum(result, curValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                float curMaxValue;
                if (float.TryParse(strArray2[1], out curMaxValue))
                {
                    string curMaxText = Global.GetAttributeNum(result, curMaxValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
                    this.attrValueNext_lbl.text = StringHelper.GetAttackValueString(curText, curMaxText);
                }
            }
        }
        else
        {
            float curValue;
            if (float.TryParse(strArray[1], out curValue))
            {
                this.attrValueNext_lbl.text = Global.GetAttributeNum(result, curValue * (this.GetPanelLogic().GetWingAddValue + 1f), false, 2);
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
