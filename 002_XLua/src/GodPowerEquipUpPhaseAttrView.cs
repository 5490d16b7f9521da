/*
 * Shows one attribute row of a phase upgrade: SetAttr writes the attribute name with a trailing
 * colon, the current value and an optional increase, each via Global helpers.
 */
using UnityEngine;
using XLua;
using AllaNor;
[Hotfix]
public class GodPowerEquipUpPhaseAttrView : MonoBehaviour
{
    public UILabel addValue_lbl;

    public UILabel attrValue_lbl;

    public UILabel attrType_lbl;

    private void AddUIListeners()
    {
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

    public void SetAttr(int type, long value, long add = 0L)
    {
        this.attrType_lbl.text = Global.GetAttributeNameWithSpace(type, false, 0, false, false) + ":";
        this.attrValue_lbl.text = Global.GetAttributeNum(type, value, false, 2);
        // The increase label is shown only for a positive add. The default of 0, or any negative
        // value, hides it, so a row can be reused for attributes without an increase.
        if (add > 0L)
        {
            this.addValue_lbl.gameObject.AFShow();
            this.addValue_lbl.text = Global.GetAttributeNum(type, add, false, 2);
        }
        else
        {
            this.addValue_lbl.gameObject.AFHide();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
