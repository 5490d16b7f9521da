/*
 * Sends GAME_CAMERA_SHOW false while this component is enabled, and true once it is disabled.
 */
using UnityEngine;
using AllaNor;

public class HideGameCamera : MonoBehaviour
{
    void OnEnable()
    {
        MsgDispatch.SendMsg(LocalMsgType.GAME_CAMERA_SHOW, false);
    }

    void OnDisable()
    {
        MsgDispatch.SendMsg(LocalMsgType.GAME_CAMERA_SHOW, true);
    }
}
