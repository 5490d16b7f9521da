/*
 * Fills one attribute row from the caller: a name label, two value labels and an arrow sprite
 * whose visibility is switched on or off. SettingInfo is the single entry point that fills all
 * four at once.
 */
using UnityEngine;
using XLua;


[Hotfix]
public class FaZhenRightAttrView : MonoBehaviour
{
    public UISprite img_jiantou_spr;
    public UILabel attrName_lbl;
    public UILabel attrValue1_lbl;
    public UILabel attrValue2_lbl;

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
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Every argument defaults, so a bare SettingInfo() blanks all three labels and hides the
    /// arrow.
    /// </summary>
    public void SettingInfo(string attrInfo = "", string attrInfo1 = "", string attrInfo2 = "", bool upIconState = false)
    {
        SettingAttrName(attrInfo);
        SettingAttrName1(attrInfo1);
        SettingAttrName2(attrInfo2);
        SettingUpIconState(upIconState);
    }

    public void SettingAttrName(string content = "")
    {
        attrName_lbl.text = content;
    }

    public void SettingAttrName1(string content = "")
    {
        attrValue1_lbl.text = content;
    }

    public void SettingAttrName2(string content = "")
    {
        attrValue2_lbl.text = content;
    }

    public void SettingUpIconState(bool showState = false)
    {
        // Toggles the sprite's whole GameObject, not just the sprite's alpha or colour.
        img_jiantou_spr.gameObject.SetActive(showState);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
