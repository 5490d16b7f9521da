using UnityEngine;

public class LittleMapSendMsg : MonoBehaviour
{
    [SerializeField]
    public GameObject target;
    [SerializeField]
    public string functionName;

    public enum Trigger
    {
        OnPressUp,		// Send the message when the user releases the button
        OnPressDown,	// Send the message when the user presses the button
    }

    public LittleMapSendMsg.Trigger trigger = LittleMapSendMsg.Trigger.OnPressUp;

    /// <summary>
    /// NGUI calls OnPress with true on press and false on release. Only the phase chosen in trigger
    /// sends functionName to target.
    /// </summary>
    void OnPress(bool isPressed)
    {
        #region protected
        if (isPressed)
        {
            if (trigger == Trigger.OnPressDown)
            {
                // SendMessage needs target to be non-null, and target must have a method named
                // functionName.
                target.SendMessage(functionName);
            }
        }
        else if (trigger == Trigger.OnPressUp)
        {
            target.SendMessage(functionName);
        }
        #endregion
    }
}
