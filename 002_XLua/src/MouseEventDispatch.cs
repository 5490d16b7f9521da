/*
 * Polls the three mouse buttons every frame and forwards each press, release or held state as a
 * Mouse_Click message carrying a numeric code through AllaNor.MsgDispatch.
 */
using UnityEngine;

/// <summary>
/// 鼠标事件分发.Editor版统一由该脚本发送鼠标按键事件, 不再使用子弹脚本中的鼠标事件监听.
/// MouseEventDispatch.Update -> Msgdispatch.SendMsg -> Character.OnMessageListerner
/// </summary>
public class MouseEventDispatch : MonoBehaviour {
    /// <summary>
    /// Each code is the button times ten plus the state. The tens digit is 1 for left, 2 for right
    /// and 3 for middle; the units digit is 0 for down, 1 for up and 2 for held.
    /// </summary>
    public const int TYPE_LEFT_DOWN = 10;
    public const int TYPE_LEFT_UP = 11;
    public const int TYPE_LEFT_PRESS = 12;

    public const int TYPE_RIGHT_DOWN = 20;
    public const int TYPE_RIGHT_UP = 21;
    public const int TYPE_RIGHT_PRESS = 22;

    public const int TYPE_MIDDLE_DOWN = 30;
    public const int TYPE_MIDDLE_UP = 31;
    public const int TYPE_MIDDLE_PRESS = 32;

    // Update is called once per frame
    void Update () {
        // Buttons are checked left, right, then middle, and for each button down, up, then held,
        // so listeners receive a frame's events in that order.
        this.InspectLeftKey();
        this.InspectRightKey();
        this.InspectMiddleKey();
    }

    private void InspectLeftKey()
    {
        if (Input.GetMouseButtonDown(0))
        {
            this.SendMouseButtonEvent(TYPE_LEFT_DOWN);
        }

        if (Input.GetMouseButtonUp(0))
        {
            this.SendMouseButtonEvent(TYPE_LEFT_UP);
        }

        // GetMouseButton is also true on the frame the button goes down, so that frame sends both
        // LEFT_DOWN and LEFT_PRESS. PRESS then repeats every frame until the button is released.
        if (Input.GetMouseButton(0))
        {
            this.SendMouseButtonEvent(TYPE_LEFT_PRESS);
        }
    }

    private void InspectRightKey()
    {
        if (Input.GetMouseButtonDown(1))
        {
            this.SendMouseButtonEvent(TYPE_RIGHT_DOWN);
        }

        if (Input.GetMouseButtonUp(1))
        {
            this.SendMouseButtonEvent(TYPE_RIGHT_UP);
        }

        if (Input.GetMouseButton(1))
        {
            this.SendMouseButtonEvent(TYPE_RIGHT_PRESS);
        }
    }

    private void InspectMiddleKey()
    {
        if (Input.GetMouseButtonDown(2))
        {
            this.SendMouseButtonEvent(TYPE_MIDDLE_DOWN);
        }

        if (Input.GetMouseButtonUp(2))
        {
            this.SendMouseButtonEvent(TYPE_MIDDLE_UP);
        }

        if (Input.GetMouseButton(2))
        {
            this.SendMouseButtonEvent(TYPE_MIDDLE_PRESS);
        }
    }

    private void SendMouseButtonEvent(int type)
    {
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.Mouse_Click, type, false);

    }
}
