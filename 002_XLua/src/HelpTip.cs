/*
 * Holds a help label; SetHelpTips sets its text, resets the scale to one and hides the object, as
 * Close does.
 */
using UnityEngine;

public class HelpTip : MonoBehaviour
{
    public UILabel mShowLabel;

    void SetHelpTips(string str)
    {
        mShowLabel.text = str;
        gameObject.transform.localScale = Vector3.one;
        GameObjectExpand.AFHide(gameObject);
    }

    void Close()
    {
        GameObjectExpand.AFHide(gameObject);
    }
}
