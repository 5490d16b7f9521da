/*
 * Displays one suit attribute as a name label and a value label, both filled by Global helpers
 * from the attribute type and value, and tints them by whether the attribute is active.
 */
using UnityEngine;
using XLua;
[Hotfix]
public class GodPowerEquipSuitAttrView : MonoBehaviour
{
    public UILabel attrType_lbl;

    public UILabel attrValue_lbl;

    public Color unactivtColor;

    public Color activeTypeColor;

    public Color activeValueColor;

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

    public void InitData(int attr_type, long attr_value, bool active = true)
    {
        this.attrType_lbl.text = Global.GetAttributeNameWithSpace(attr_type, false, 0, false, false);
        this.attrValue_lbl.text = Global.GetAttributeNum(attr_type, attr_value, false, 2);
        // Inactive rows use the single unactivtColor for both labels, while active rows use
        // separate colours for type and value. Since active defaults to true, callers only pass it
        // to grey a row out.
        if (active)
        {
            this.attrType_lbl.color = this.activeTypeColor;
            this.attrValue_lbl.color = this.activeValueColor;
        }
        else
        {
            this.attrType_lbl.color = this.unactivtColor;
            this.attrValue_lbl.color = this.unactivtColor;
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
