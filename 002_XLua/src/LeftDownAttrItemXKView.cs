/*
 * Fills one attribute row: the attribute name with its current formatted value, and in a second
 * label the formatted gap to the next value.
 */
using UnityEngine;

public class LeftDownAttrItemXKView : MonoBehaviour {
    public UILabel attrName_lbl;
    public UILabel attrValue_lbl;

    private void AddUIListeners() {
     
    }

    private void AddListeners() {
      
    }

    private void RemoveListeners() {
       
    }

    /// <summary>
    /// Both numbers are formatted with attrInfos._key. For example, current 50 and next 80 show 30
    /// in attrValue_lbl.
    /// </summary>
    public void InitShowInfo(DBVector2 attrInfos, DBVector2 attrNextInfos) {
        string attrName = Global.GetAttributeName(attrInfos._key);
        attrName_lbl.text = attrName + "：" + Global.GetAttributeNum(attrInfos._key, attrInfos._value);
        attrValue_lbl.text = Global.GetAttributeNum(attrInfos._key, attrNextInfos._value - attrInfos._value);

        return;
    }

    public void PlaySound() {

        Global.OpenCloseSound();
        return;
    }
}
