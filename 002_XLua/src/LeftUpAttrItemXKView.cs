/*
 * Fills one attribute row from a hero.AttrNode: the name in one label and the formatted value,
 * prefixed with "+", in the other.
 */
using UnityEngine;

public class LeftUpAttrItemXKView : MonoBehaviour {


    public UILabel attrName_lbl;
    public UILabel attrValue_lbl;

    private void AddUIListeners() {
        
    }

    private void AddListeners() {
        
    }

    private void RemoveListeners() {
       
    }

    public void InitShowInfo(hero.AttrNode attrNode) {
        attrName_lbl.text = Global.GetAttributeName(attrNode.nAttrKey);
        attrValue_lbl.text = "+" + Global.GetAttributeNum(attrNode.nAttrKey, attrNode.nAttrVal);

        return;
    }

    public void PlaySound() {

        Global.OpenCloseSound();

        return;
    }
}
