/*
 * Row showing one attribute's name and current value, plus an arrow and the next value when a next
 * value is given.
 */
using UnityEngine;
public class petAttriItemView : MonoBehaviour
{
    public GameObject arrow_go;

    public UILabel nextNum_lbl;

    public UILabel num_lbl;

    public UILabel type_lbl;

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void SetInfo(int type, int now, int next = 0)
    {
        // A next of zero means there is no next value: the arrow hides and the label is cleared.
        if (next == 0)
        {
            arrow_go.AFHide();
            nextNum_lbl.text = "";
        }
        else
        {
            arrow_go.AFShow();
            nextNum_lbl.text = Global.GetAttributeNum(type, next, false, 2);
        }
        type_lbl.text = Global.GetDBAttriTypeName(type, false);
        num_lbl.text = Global.GetAttributeNum(type, now, false, 2);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
