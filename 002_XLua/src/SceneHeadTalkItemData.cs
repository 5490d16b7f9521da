/*
 * Shows a speech bubble that follows a world-space Transform on screen and keeps saying random
 * lines from a list. SetObjectData sets the target and starts DelayToSay. After a random start
 * delay, DelayToSay calls Say every gap seconds. Say restarts DelayToShow, which sizes the bubble
 * over two frames and then starts DelayToClose to hide it. LateUpdate moves the panel each frame
 * and parks it at farPos when there is no target, no enabled main camera, or the target is outside
 * the camera's front view. OnClose stops all three coroutines and hides the bubble.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

//以着物体为中心的场景系统喊话信息展示
public class SceneHeadTalkItemData : MonoBehaviour
{
    public Transform offset_tf;
    public UISprite bubble_spr;
    public UILabel word_lbl;

    private uint currentUserTempID;
    private Transform followTarget;
    private int bubbleHeight;
    private UIPanel selfPanel;
    private Vector3 nameOffset;
    /// <summary>
    /// Screen position far outside the view, where the panel is parked while it should not be seen;
    /// the object itself stays active.
    /// </summary>
    private Vector3 farPos = new Vector3(10000, 10000, 0);
    /// <summary>
    /// Holds the cosine of the view angle, not the angle itself. A dot product of two unit vectors
    /// above this value means the angle between them is smaller than the view angle.
    /// </summary>
    private float cameraFrontViewAngle = 0;
    private Coroutine SayDelayToShow;
    private Coroutine SayDelayToClose;
    private Coroutine SayLoop;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        selfPanel = GetComponent<UIPanel>();
        cameraFrontViewAngle = Mathf.Cos(MathCastHelper.CameraFrontViewAngle());
        Reset();
    }

    void LateUpdate()
    {
        UpdateSceneHeadPos();
    }

    public void SetObjectData(uint userTempID, Transform target, string[] words, int wordHeight, int gap)
    {
        // The previous talk loop is stopped first, so re-targeting never leaves two loops calling
        // Say.
        if (SayLoop != null)
        {
            StopCoroutine(SayLoop);
            SayLoop = null;
        }
        currentUserTempID = userTempID;
        followTarget = target;
        bubbleHeight = wordHeight;
        // With no target the loop stays stopped, and UpdateSceneHeadPos keeps the panel at farPos.
        if (followTarget == null)
        {
            return;
        }
        // wordHeight is used as a world-space Y offset above the target's pivot.
        nameOffset = new Vector3(0, bubbleHeight, 0);

        // Adds 0 to 4 as candidates, all with the same first argument 1. The pick, cast to int,
        // becomes the start delay in seconds, so bubbles set up in the same frame need not all
        // speak at once.
        AFRandom r = new AFRandom();
        for (int i = 0; i < 5; ++i)
        {
            r.Add(1, i);
        }
        int delay = (int)r.MakeResult();

        SayLoop = StartCoroutine(DelayToSay(delay, words, gap));
    }

    public void OnClose()
    {
        if (SayLoop != null)
        {
            StopCoroutine(SayLoop);
            SayLoop = null;
        }
        if (SayDelayToShow != null)
        {
            StopCoroutine(SayDelayToShow);
            SayDelayToShow = null;
        }
        if (SayDelayToClose != null)
        {
            StopCoroutine(SayDelayToClose);
            SayDelayToClose = null;
        }
        Reset();
    }

    /// <summary>
    /// Only hides the bubble root and leaves timers and target untouched, which is why OnClose
    /// stops the coroutines before calling it.
    /// </summary>
    void Reset()
    {
        GameObjectExpand.AFHide(offset_tf.gameObject);
    }

    void UpdateSceneHeadPos()
    {
        if (followTarget == null)
        {
            if (transform.position != farPos)
            {
                transform.position = farPos;
            }
            return;
        }

        if (CameraManager.MainCamera == null || !CameraManager.MainCamera.enabled)
        {
            if (transform.position != farPos)
            {
                transform.position = farPos;
            }
            return;
        }

        Vector3 camera2NameDir = followTarget.position + nameOffset - CameraManager.MainCamera.transform.position;
        Vector3 cameraForwardDir = CameraManager.MainCamera.transform.forward;

        // Example: if the view angle's cosine is 0.5, a target 70 degrees off the camera forward
        // gives a dot of about 0.34, so the panel is parked at farPos.
        if (Vector3.Dot(cameraForwardDir.normalized, camera2NameDir.normalized) > cameraFrontViewAngle)
        {
            Vector3 v = MathCastHelper.WorldToScreenPos(followTarget.position + nameOffset, true);
            if (transform.position != v)
            {
                // The screen z is negated into the panel depth and then zeroed. The int cast
                // truncates toward zero, so z 12.5 gives depth -12.
                selfPanel.depth = (int)(-v.z);
                v.z = 0;
                transform.position = v;
            }
        }
        else
        {
            if (transform.position != farPos)
            {
                transform.position = farPos;
            }
        }
    }
    IEnumerator DelayToSay(int delay,string[] words,int gap)
    {
        yield return new WaitForSeconds(delay);
        // Loops until the coroutine is stopped or the object is disabled or destroyed; OnClose
        // stops it along with the show and close coroutines.
        while (true)
        {
            // The pool is rebuilt each pass from the same array, with every word given the same
            // first argument 1.
            AFRandom r = new AFRandom();
            for (int i = 0; i < words.Length; ++i)
            {
                r.Add(1, words[i]);
            }
            string word = (string)r.MakeResult();
            Say(word);
            yield return new WaitForSeconds(gap);
        }
    }

    /// <summary>
    /// 开始喊话并话语展示
    /// </summary>
    void Say(string word)
    {
        word_lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
        word_lbl.text = word;
        // Pending show and close coroutines are stopped so that an earlier bubble's close timer
        // cannot hide this new text early.
        if (SayDelayToShow != null)
        {
            StopCoroutine(SayDelayToShow);
            SayDelayToShow = null;
        }
        if (SayDelayToClose != null)
        {
            StopCoroutine(SayDelayToClose);
            SayDelayToClose = null;
        }
        SayDelayToShow = StartCoroutine(DelayToShow());
    }

    IEnumerator DelayToShow()
    {
        {
            GameObjectExpand.AFShow(offset_tf.gameObject);

            //适应文本的宽度与高度
            yield return null;
            {
                float _x = bubble_spr.transform.localPosition.x;
                // Text at least 245 wide is capped at 245 and switched to ResizeHeight so it wraps
                // onto more lines. UpdateNGUIText applies the change right away.
                if (word_lbl.width >= 245)
                {
                    word_lbl.width = 245;
                    word_lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
                    word_lbl.UpdateNGUIText();
                }
                else
                {
                    word_lbl.overflowMethod = UILabel.Overflow.ResizeFreely;
                }

                Vector3 tempPos = word_lbl.transform.localPosition;
                tempPos.x = _x;
                word_lbl.transform.localPosition = tempPos;
            }

            // A second frame lets the wrapped label report its new height.
            yield return null;
            {
                // Example: a label capped at 245 wide and 60 high gives a bubble 283 by 104.
                bubble_spr.width = word_lbl.width + 38;
                bubble_spr.height = word_lbl.height + 44;

                if (SayDelayToClose != null)
                {
                    StopCoroutine(SayDelayToClose);
                    SayDelayToClose = null;
                }

                // The close timer starts only after sizing, so its wait counts from when the
                // bubble is laid out.
                SayDelayToClose = StartCoroutine(DelayToClose());
            }
        }
    }
    IEnumerator DelayToClose()
    {
        // Hides only the bubble; the talk loop keeps running, and the next Say shows it again.
        yield return WaitForSecondsCache.WaitForSeconds_3;
        GameObjectExpand.AFHide(offset_tf.gameObject);
    }
}
