/*
 * Turns a mouse drag into a target-tab command. On press it stores the pointer's screen position;
 * on release with the left button it measures the drag, turns its direction into a 0–360° angle
 * and, by quadrant, plays the tab sound and sends TAB_TARGET for players or monsters.
 * RotaryContrillerView.JoyDir decides which pair of quadrants responds.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

public class RotarySlider : MonoBehaviour
{
    /// <summary>
    /// Screen position from the last press, read on release; a release with no earlier press
    /// measures from the zero vector.
    /// </summary>
    private Vector2 startPos2;

    private void OnPress(bool isDown)
    {
        if (isDown)
        {
            Vector3 startPos = Vector3.zero;
            startPos = Input.mousePosition;
            startPos2 = new Vector2(startPos.x, startPos.y);
        }
        else
        {
            if (Input.GetMouseButtonUp(0))
            {
                Vector3 endPos = Vector3.zero;
                endPos = Input.mousePosition;
                Vector2 endPos2 = new Vector2(endPos.x, endPos.y);
                Vector2 currentData = endPos2 - startPos2;
                // Drags of 100 pixels or less are ignored, so a plain tap picks no target.
                if (currentData.magnitude > 100)
                {
                    float angle = Mathf.Atan2(currentData.y, currentData.x) * 360 / (2 * Mathf.PI);
                    // Shifts the -180..180 atan2 range into [0,360): a drag of (-50,-120) gives
                    // about -112.6°, then 247.4°, which falls in 180–270.
                    angle = (angle + 360) % 360;

                    // With JoyDir 0 only up-right and down-left drags act; otherwise only up-left
                    // and down-right do; the other two quadrants send nothing.
                    if ((int)RotaryContrillerView.JoyDir == 0)
                    {
                        if (angle >= 0 && angle < 90)
                        {
                            Global.PlayTabSound();
                            MsgDispatch.SendMsg(LocalMsgType.TAB_TARGET, InterMsg.InterGhost.GHOST_TYPE_PLAYER);
                        }
                        else if (angle >= 180 && angle < 270)
                        {
                            Global.PlayTabSound();
                            MsgDispatch.SendMsg(LocalMsgType.TAB_TARGET, InterMsg.InterGhost.GHOST_TYPE_MONSTER);
                        }

                    }
                    else
                    {
                        if (angle >= 90 && angle < 180)
                        {
                            Global.PlayTabSound();
                            MsgDispatch.SendMsg(LocalMsgType.TAB_TARGET, InterMsg.InterGhost.GHOST_TYPE_MONSTER);
                        }
                        else if (angle >= 270 && angle < 360)
                        {
                            Global.PlayTabSound();
                            MsgDispatch.SendMsg(LocalMsgType.TAB_TARGET, InterMsg.InterGhost.GHOST_TYPE_PLAYER);
                        }
                    }
                }
            }
        }
    }
}
