/*
 * Turns a horizontal drag over the chat bag into a page message. On_DragStart records the starting
 * x and On_DragEnd compares the ending x with it, so the two calls must come in that order.
 */
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

//拖动背包界面数据
public class ChatDragBagData : MonoBehaviour {
    private float StartDragPosX = 0;

    public void On_DragStart() {
        if (Input.touchCount == 0) {
            this.StartDragPosX = Input.mousePosition.x;
        } else if (Input.touchCount == 1) {
            this.StartDragPosX = Input.GetTouch(0).position.x;
        } else {
            // With several touches, the first touch in the Began phase is used; if none began this
            // frame, the previous start value stays.
            for (int i = 0; i < Input.touchCount; i++) {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began) {
                    this.StartDragPosX = Input.GetTouch(i).position.x;
                    break;
                }
            }
        }
    }

    public void On_DragEnd(object param) {
        float EndDragPosX = 0;
        if (Input.touchCount == 0) {
            EndDragPosX = Input.mousePosition.x;
        } else if (Input.touchCount == 1) {
            EndDragPosX = Input.GetTouch(0).position.x;
        } else {
            // If no touch is in the Ended phase, EndDragPosX stays 0, which compares like a drag
            // ending at the left edge.
            for (int i = 0; i < Input.touchCount; i++) {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Ended) {
                    EndDragPosX = Input.GetTouch(i).position.x;
                    break;
                }
            }
        }

        // Example: start 120 and end 300 sends ChatBag_PageUp, while start 300 and end 120 sends
        // ChatBag_PageDown; equal positions leave the name empty.
        string msgName = "";
        //往左翻
        if (EndDragPosX > this.StartDragPosX) {
            msgName = "ChatBag_PageUp";
        }
        //往右翻
        else if (EndDragPosX < this.StartDragPosX) {
            msgName = "ChatBag_PageDown";
        }
        MsgDispatch.SendMsg(msgName);
    }
}
