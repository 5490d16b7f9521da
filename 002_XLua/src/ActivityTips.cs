/*
 * Shows a one-line scrolling announcement strip that queues incoming messages and displays them
 * one after another. AddAcitivityTips either shows a message at once or queues it.
 * ShowAcitivityTips converts font markup, pulls out an optional link for the button and shows the
 * label. DelayToShow centres or scrolls the label, then TryNextMsg shows the next queued message
 * or starts DelayToClose, which destroys the whole object after a pause. The state shared between
 * these coroutines is the queue, the current label, isMoveEnd and leftMoveLength.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static GarteRel.StaticData;
using ProtoTable;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ActivityTips : MonoBehaviour
{
    public UIPanel panel;
    public UILabel label;
    //定义一个存取数据的队列
    Queue<string> messages;
    public Transform content;

    public GameObject objButton;
    public UILabel labelButton;

    /// <summary>
    /// The label currently on screen; null only before the first message, which is what routes that
    /// message to the template label.
    /// </summary>
    private GameObject curShowLabGo;
    /// <summary>
    /// Set to true half a second after a label settles and set to false when the next one starts;
    /// while it is true, a new message skips the wait in the queue.
    /// </summary>
    private bool isMoveEnd;
    /// <summary>
    /// Remaining scroll distance for the current long label, shared between DelayToShow and
    /// MoveLeftImpl.
    /// </summary>
    private float leftMoveLength;

    /// <summary>
    /// Link text taken from the last message that had a [url tag; OnButtonClick uses it.
    /// </summary>
    private string buttonEvent;

    private Coroutine moveLeftCor;
    private Coroutine delayCloseCor;
        
    private void Awake()
    {
        messages = new Queue<string>();
        // CloseActivity doubles as the handler for this message, which is why it takes an unused
        // parameter.
        AllaNor.MsgDispatch.AddListener(LocalMsgType.CLOSEACTIVITYTIPS, CloseActivity);
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.CLOSEACTIVITYTIPS, CloseActivity);
    }

    public void SetContentY(int y)
    {
        content.AFSetY(y);
    }

    public void AddAcitivityTips(string msg)
    {
        // With nothing shown yet, the message bypasses the queue entirely.
        if (curShowLabGo == null)
        {
            ShowAcitivityTips(msg);
            return;
        }

        if (messages == null)
        {
            messages = new Queue<string>();
        }
        lock (messages)
        {
            messages.Enqueue(msg);
        }
        // If the previous label has finished moving and nothing has rescheduled it, the newly
        // queued message is shown straight away instead of waiting for TryNextMsg.
        if (isMoveEnd)
        {
            ShowAcitivityTips(messages.Dequeue());
        }
    }

    /// <summary>
    /// 显示公告
    /// </summary>
    /// <param name="msg"></param>
    public void ShowAcitivityTips(string msg)
    {

        // The message is first turned into colour markup and then passed through GetShortName
        // before it is parsed for a link.
        string str = StringHelper.GetShortName(TipStringFilter(msg));
        // The first message reuses the template label itself, with no entry tween.
        if (curShowLabGo == null)
        {
            label.text = ParseMsg(str);
            StartCoroutine(DelayToShow(label));
            curShowLabGo = label.gameObject; 
        }
        else
        {
            isMoveEnd = false;
            if (curShowLabGo != null)
            {
                // Later messages push the old label 40 units up over 0.3 s while a clone slides in
                // from below.
                TweenPosition tp = curShowLabGo.GetComponent<TweenPosition>();
                if (tp == null)
                {
                    tp = curShowLabGo.AddComponent<TweenPosition>();
                }
                tp.from = curShowLabGo.transform.localPosition;
                tp.to = tp.from + new Vector3(0, 40);
                tp.duration = 0.3f;
                //playForward完成后销毁
                EventDelegate.Add(tp.onFinished, () =>
                {
                    if (tp.GetComponent<UILabel>() != label)
                    {
                        GameObject.Destroy(tp.gameObject);
                    }
                });
                tp.ResetToBeginning();
                tp.PlayForward();
            }

            var tempLabel = Global.AddWidget<UILabel>(label.transform.parent,label.gameObject);
            curShowLabGo = tempLabel.gameObject;
            tempLabel.text = ParseMsg(str);
            // The 1 s delay makes DelayToShow run the slide-in tween and wait for it before any
            // scrolling starts.
            StartCoroutine(DelayToShow(tempLabel, 1f));
        }
    }

    private string ParseMsg(string msg)
    {
        // Example: "Hi [url local:x]go" gives leftStr "Hi " and the tag "[url local:x]", returns
        // "Hi go" and sets buttonEvent to "local:x"; the button shows only when a tag is present.
        int index = msg.IndexOf("[url");
        if (index == -1)
        {
            objButton.AFHide();
            return msg;
        }
        else
        {
            objButton.AFShow();
            string leftStr = msg.Substring(0, index);
            string rightStr = msg.Substring(index);

            int index2 = rightStr.IndexOf("]") + 1;
            string lable = rightStr.Substring(0, index2);
            string rightStr2 = rightStr.Substring(index2);

            string temp = leftStr + rightStr2;
            buttonEvent = GetButtonEvent(lable);

            return temp;
        }
    }

    private string GetButtonEvent(string urlStr)
    {
        string str = string.Empty;
        try
        {
            // If "local" is missing, index is -1 and Substring throws; the catch then logs and the
            // empty string is returned, so OnButtonClick does nothing.
            int index = urlStr.IndexOf("local");
            int index1 = urlStr.IndexOf("]");
            str = urlStr.Substring(index, index1 - index);
        }
        catch (System.Exception)
        {
            LoggerHelper.Debug("ActivityTips::GetButtonEvent msg:" + urlStr);
        }
        return str;
    }

    private IEnumerator DelayToShow(UILabel lab, float delayMoveTime = 0)
    {
        //停止自动清除
        if (moveLeftCor != null)
            StopCoroutine(moveLeftCor);
        if(delayCloseCor != null)
            StopCoroutine(delayCloseCor);
        // Waits one frame before lab.width is read below.
        yield return 1;

        //先计算移动的时间
        float time = 0;
        // The 700-unit width is the visible strip: short labels are centred and do not scroll.
        if (lab.width <= 700)
        {
            lab.pivot = UIWidget.Pivot.Center;
            TransformUtil.SetXY(lab.transform, 0, 0);
            if (delayMoveTime > 0)
            {
                TweenPosition tp = lab.GetComponent<TweenPosition>();
                if (tp == null)
                {
                    tp = lab.gameObject.AddComponent<TweenPosition>();
                }
                TransformUtil.SetY(lab.transform, -40);
                tp.from = lab.transform.localPosition;
                tp.to = new Vector3(lab.transform.localPosition.x, 0);
                tp.duration = 0.3f;
                tp.ResetToBeginning();
                tp.PlayForward();
            }
        }
        else
        {
            lab.pivot = UIWidget.Pivot.Left;
            // Long labels are left-pivoted at x = -350, the left edge of the 700-wide strip, and
            // scroll by the overflow. Example: width 876 gives leftMoveLength 176.
            TransformUtil.SetXY(lab.transform, -350, 0);
            leftMoveLength = lab.width - 700;
            if (delayMoveTime > 0)
            {
                TweenPosition tp = lab.GetComponent<TweenPosition>();
                if (tp == null)
                {
                    tp = lab.gameObject.AddComponent<TweenPosition>();
                }
                TransformUtil.SetY(lab.transform, -40);
                tp.from = lab.transform.localPosition;
                tp.to = new Vector3(lab.transform.localPosition.x, 0);
                tp.duration = 0.3f;
                tp.ResetToBeginning();
                tp.PlayForward();
            }
            //延迟延时时间
            yield return new WaitForSecondsRealtime(delayMoveTime);
            moveLeftCor = StartCoroutine(MoveLeftImpl(lab.transform));
            //每帧移动两个单位,计算结束时间
            time = leftMoveLength / 88f;
        }
        yield return new WaitForSecondsRealtime(0.5f);
        isMoveEnd = true;
        TryNextMsg(time);
    }

    private IEnumerator MoveLeftImpl(Transform tran)
    {
        // Moves 2 units per frame until the shared leftMoveLength runs out; a newer label resets
        // that field.
        while (leftMoveLength > 0)
        {
            Vector3 temp = tran.transform.localPosition;
            temp.x -= 2;
            tran.localPosition = temp;

            leftMoveLength -= 2;
            yield return null;
        }
    }
    /// <summary>
    /// 尝试弹下一个消息
    /// </summary>
    private void TryNextMsg(float delayTime)
    {
        if (messages == null) { messages = new Queue<string>(); }
        lock (messages)
        {
            if (messages.Count > 0)
            {
                ShowAcitivityTips(messages.Dequeue());
            }
            else
            {
                // Only reached when the queue is empty; the handle is kept so that a new message
                // can cancel the close.
                delayCloseCor = StartCoroutine(DelayToClose(delayTime));
            }
        }
    }

    /// <summary>
    /// 延迟关闭
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    private IEnumerator DelayToClose(float delayTime)
    {
        // Base hold of 3 s plus the scroll time, so a long label is not closed mid-scroll.
        yield return new WaitForSecondsRealtime(3 + delayTime);
        if (messages == null) { messages = new Queue<string>(); }
        lock (messages)
        {
            // A message queued during the wait is shown instead of closing the strip.
            if (messages.Count <= 0)
            {
                CloseActivity();
            }
            else
            {
                yield return new WaitForSecondsRealtime(0.5f);
                ShowAcitivityTips(messages.Dequeue());
            }
        }
    }

    public void CloseActivity(object param = null)
    {
        // Destroys the whole strip object, including the queue, so any messages still waiting are
        // dropped.
        GameObject.Destroy(gameObject);
    }

    private string TipStringFilter(string msg)
    {
        if (!string.IsNullOrEmpty(msg))
        {
            // Converts HTML-style breaks and font colours into NGUI colour tags, then wraps the
            // result in a default colour; a null or empty msg yields just the wrapper tags.
            msg = msg.Replace("<br>", "\n");
            msg = msg.Replace("</br>", "");
            msg = msg.Replace("<font color='#", "[");
            msg = msg.Replace("'>", "]");
            msg = msg.Replace("' >", "]");
            msg = msg.Replace("</font>", "[-]");
        }
        return "[ECE6A9]" + msg + "[-]";
    }

    public void OnBgClick()
    {
        Dictionary<object, object> data = new Dictionary<object, object>();
        data["way"] = "6";
        UIManager.GetInstance().Open("chatpanel", data);
    }

    public void OnButtonClick()
    {
        if (string.IsNullOrEmpty(buttonEvent))
            return;
        // Hands the link text from the last parsed [url tag to the shared link parser.
        XmlDataParse.mInstance.ParseLinkText(buttonEvent, "", false, 0, false);
    }

}
