/*
 * Shows a sized, labelled check box and forwards clicks to a dialog button, together with a stored
 * event link.
 */
using UnityEngine;
using XLua;

public class DialogCheckBox : MonoBehaviour
{
    public DialogEventHandler handler;
    public GameObject CheckBox;
    public UILabel Label;
    public NewDialogButton Button;

    private string event_link;
    private string text;
    private int width;
    private int height;

    [Hotfix]
    public void init(DialogEventHandler handler, string event_link, int width, int height, string text)
    {
        this.event_link = event_link;
        this.width = width;
        this.height = height;
        this.text = text;
        CheckBoxInit();
    }

    [Hotfix]
    public void GetBtton(NewDialogButton Button)
    {
        this.Button = Button;
    }

    [Hotfix]
    void CheckBoxInit()
    {
        // With empty or null text the check box is left as it was, neither sized nor shown.
        if (!string.IsNullOrEmpty(text))
        {
            Label.text = text;
            UIWidget w = CheckBox.GetComponent<UIWidget>();
            w.width = width;
            w.height = height;
            CheckBox.AFShow();
        }
    }

    [Hotfix]
    public void OnClick()
    {
        // Button must be set, by GetBtton or in the Inspector, before the first click.
        Button.receiveEvent(event_link);

    }
}
