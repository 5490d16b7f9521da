/*
 * Shows one attribute row: a name label with the attribute name and its base value, plus a bonus
 * label and marker sprite that SetInfo shows only for a positive bonus.
 */
using UnityEngine;

public class ShenJiangEmbattleAttrItemView : MonoBehaviour
{
    public UILabel attName_lbl;                    //属性名称
    public UILabel attValue_lbl;                 //属性值
    public GameObject Add_spr;

    public int AttName;
    public long AttValue;
    public long addValue;


    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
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

    public void SetInfo(int _name, long _value,long _addValue_lbl)
    {
        AttName = _name;
        AttValue = _value;
        addValue = _addValue_lbl;
        // A bonus of zero or less hides both the marker and the bonus label. That includes the 0 a
        // caller gets when the pet has no base value for the attribute.
        if (_addValue_lbl <= 0)
        {
            GameObjectExpand.AFHide(Add_spr);
            GameObjectExpand.AFHide(attValue_lbl.gameObject);
        }
        else
        {
            GameObjectExpand.AFShow(Add_spr);
            GameObjectExpand.AFShow(attValue_lbl.gameObject);
        }
        attName_lbl.text = Global.GetAttributeName(AttName, false, 0, false, false) + " " + AttValue;
        attValue_lbl.text = addValue.ToString();
    }

    #region 播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
