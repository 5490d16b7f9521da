using UnityEngine;

/// <summary>
/// What the shared confirm window shows when it is asked for through a message
/// (UIMsgReceive.pubConfirm): the text, the callback told which button was pressed, an object
/// attached to the window, the captions of the window and its two buttons, and the events of
/// the two buttons. Passed on to ConfirmWindow.Init as it is.
/// </summary>
public class ConfirmWindowParam
{
    public string text;

    public ConfirmWindow.OKorCancle clickbutton;

    public GameObject attach;

    public string windowTitle;

    public string enterTitle;

    public string closeTitle;

    public string buttonevent1;

    public string buttonevent2;
}
