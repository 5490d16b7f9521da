/*
 * Slides its GameObject off-screen and back in when dispatched messages arrive. InitPosition, run
 * at Start and on every UI size change, records the current local position as home and adds 500
 * units for each direction flag to get the target. OnSlideOut and OnSlideIn set a state, and
 * Update then moves the object 20 units per frame until it is within 30 of the goal on both axes,
 * where it snaps. The handlers also flip a flag on UIMsgReceive and swap the hide button's sprite.
 */
using UnityEngine;
using AllaNor;

public class NpcTalkSlideOut : MonoBehaviour {

    /// <summary>
    /// Flags combine: left and up together give a diagonal target at (-500, +500) from home.
    /// </summary>
    public bool left = false;
    public bool up = false;
    public bool right = false;
    public bool down = false;

    private Vector3 savePos;
    private Vector3 toPos;

    enum MoveState
    {
        IDLE,
        MOVETO,
        MOVESAVE
    }

    private MoveState moveState = MoveState.IDLE;
    /// <summary>
    /// Movement is per frame, not per second: a 500-unit slide takes 24 moving frames (500−24×20 =
    /// 20 &lt; 30), and the object snaps on the 25th.
    /// </summary>
    const int moveSpeed = 20;

    void Awake()
    {
        // All three listeners are removed in OnDestroy.
        MsgDispatch.AddListener(LocalMsgType.NPCTALK_SLIDE_IN, OnSlideIn);
        MsgDispatch.AddListener(LocalMsgType.NPCTALK_SLIDE_OUT, OnSlideOut);
        MsgDispatch.AddListener(LocalMsgType.CHANGE_UI_SIZE, UpdateUISize);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.NPCTALK_SLIDE_IN, OnSlideIn);
        MsgDispatch.RemoveListener(LocalMsgType.NPCTALK_SLIDE_OUT, OnSlideOut);
        MsgDispatch.RemoveListener(LocalMsgType.CHANGE_UI_SIZE, UpdateUISize);
    }

    /// <summary>
    /// Whatever position the transform has at that moment becomes the new home, including a
    /// position in the middle of a slide.
    /// </summary>
    public  void UpdateUISize(object param = null)
    {
        InitPosition();
    }

    // Use this for initialization
    void Start () {
        InitPosition();
    }

    private void InitPosition()
    {
        savePos = transform.localPosition;
        toPos = savePos;
        if (left)
        {
            toPos.x -= 500f;
        }
        if (right)
        {
            toPos.x += 500f;
        }
        if (up)
        {
            toPos.y += 500f;
        }
        if (down)
        {
            toPos.y -= 500f;
        }
    }

    /// <summary>
    /// Only the position is reset; moveState stays as it was, so a pending slide resumes when the
    /// object is enabled again.
    /// </summary>
    private void OnDisable()
    {
        transform.localPosition = savePos;
    }

    // Update is called once per frame
    void Update () {
        if (moveState == MoveState.IDLE)
        {
            return;
        }

        if (moveState == MoveState.MOVETO)
        {
            if (IsArriveTo() == false)
            {
                MoveOut();
            }
            else
            {
                transform.localPosition = toPos;
                moveState = MoveState.IDLE;
            }
        }
        else if (moveState == MoveState.MOVESAVE)
        {
            if (IsArriveSave() == false)
            {
                MoveIn();
            }
            else
            {
                transform.localPosition = savePos;
                moveState = MoveState.IDLE;
            }
        }
    }

    private void MoveOut()
    {
        var pos = transform.localPosition;
        if (left)
        {
            pos.x -= moveSpeed;
        }
        else if (right)
        {
            pos.x += moveSpeed;
        }

        if (up)
        {
            pos.y += moveSpeed;
        }
        else if (down)
        {
            pos.y -= moveSpeed;
        }
        transform.localPosition = pos;
    }

    private void MoveIn()
    {
        var pos = transform.localPosition;
        if (left)
        {
            pos.x += moveSpeed;
        }
        else if (right)
        {
            pos.x -= moveSpeed;
        }

        if (up)
        {
            pos.y -= moveSpeed;
        }
        else if (down)
        {
            pos.y += moveSpeed;
        }
        transform.localPosition = pos;
    }

    private bool IsArriveTo()
    {
        var pos = transform.localPosition;

        // The 30-unit window is wider than the 20-unit step, so stepping toward the target always
        // lands inside the window instead of jumping past it.
        if (Mathf.Abs(pos.x - toPos.x) < 30
            && Mathf.Abs(pos.y - toPos.y) < 30)
        {
            return true;
        }
        return false;
    }

    private bool IsArriveSave()
    {
        var pos = transform.localPosition;

        if (Mathf.Abs(pos.x - savePos.x) < 30
            && Mathf.Abs(pos.y - savePos.y) < 30)
        {
            return true;
        }
        return false;
    }

    void OnSlideOut(object param)
    {
        // The object slides away from its current position; home is not re-recorded here.
        UIMsgReceive.instance.mIsShowSliderUI = false;  //滑进要做相对的修改
        moveState = MoveState.MOVETO;

        //代码已经通知了
        MsgDispatch.SendMsg("DownController_HideSwitchButtons", this, false);

        Global.uiMsgReceive.hideUIBtn.GetComponent<UISprite>().spriteName = "btn_shijiao";
        Global.uiMsgReceive.hideUIBtn.GetComponent<UISprite>().MakePixelPerfect();
    }

    void OnSlideIn(object param)
    {
        UIMsgReceive.instance.mIsShowSliderUI = true;  //滑出要做相对的修改

        Global.uiMsgReceive.hideUIBtn.GetComponent<UISprite>().spriteName = "btn_shijiao2";
        Global.uiMsgReceive.hideUIBtn.GetComponent<UISprite>().MakePixelPerfect();

        // A bool true jumps straight home with no animation and no SetTaskEffectClip call; null,
        // false or any other type runs the normal slide back.
        if (param != null
            && param.GetType() == typeof(bool))
        {
            var onlySlideToPos = (bool)param;
            if (onlySlideToPos == true)
            {
                transform.localPosition = savePos;  //防止因界面变化导致的savepos不准确
                return;
            }
        }

        moveState = MoveState.MOVESAVE;
        UIMsgReceive.instance.SetTaskEffectClip();

    }
}
