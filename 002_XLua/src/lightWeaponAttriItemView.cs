/*
 * Shows one attribute row. SetUI writes the attribute name and formatted value, shows the add
 * amount in add_go only when it is positive, and appends "(+n)" upgrade text only when it is
 * positive. SetHiddenWeapon recolours the attribute label.
 */
using UnityEngine;

using AllaNor;
using DataLibrary;

using XLua;

public class lightWeaponAttriItemView : MonoBehaviour
{
    public UILabel upAdd_lbl;
    public UILabel attri_lbl;
    public GameObject add_go;
    public UILabel add_lbl;

    /// <summary>
    /// With isSpace true, the default, the plain name is replaced by a spaced variant looked up
    /// with the main character's job. A zero or negative add hides add_go and clears its text.
    /// </summary>
    public void SetUI(int type, long value, long add = 0, long upAdd = 0, bool isSpace = true)
    {    
        string typeName = Global.GetDBAttriTypeName(type);
        if(isSpace)
            typeName = Global.GetAttributeNameWithSpace(type, false, Global.mInterClient.mMainCharacter.mJob, true, false);
        string numStr = Global.GetAttributeNum(type, value,false, 2);
        attri_lbl.text =  typeName +"   "+  numStr;
        if(add>0)
        {
            string addStr=Global.GetAttributeNum(type, add,false, 2);
            add_lbl.text =addStr;
            add_go.SetActive(true);            
        }
        else
        {
            add_go.SetActive(false);
            add_lbl.text = "";
        }
        if(upAdd>0)
        {            
            // upAdd is shown raw rather than through GetAttributeNum, so 12 becomes "(+12)".
            upAdd_lbl.text = "(+"+upAdd+")";
        }
        else
        {
            upAdd_lbl.text = "";
        }

    }

    public void SetHiddenWeapon()
    {
        // The colour is given in 0–255 components. SetUI never resets attri_lbl.color, so a reused
        // row keeps this colour.
        Color color = AFUtil.BuildColor(51f, 191f, 40f, 255f);
        attri_lbl.color = color;
    }

    #region 界面事件

    private void AddUIListeners()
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
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
