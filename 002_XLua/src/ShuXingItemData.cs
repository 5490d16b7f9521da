/*
 * Shows one attribute row as three labels: name, current value and added value. SetData copies the
 * strings into them as given, with no formatting.
 */
using UnityEngine;
using AllaNor;

public class ShuXingItemData : MonoBehaviour
{
    public UILabel attaibuteName_lbl;

    public UILabel attaibuteValue_lbl;

    public UILabel attaibuteAddValue_lbl;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(string _name, string _value, string _addNum)
    {
        attaibuteName_lbl.text = _name;
        attaibuteValue_lbl.text = _value;
        attaibuteAddValue_lbl.text = _addNum;
    }
}
