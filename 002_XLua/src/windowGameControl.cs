/*
 * Watches the screen size and the movement keys every frame. A change in width or height
 * re-enables Global.mRTAnchor and broadcasts CHANGE_UI_SIZE. While any WASD or arrow key is held,
 * the current auto-move target is cleared and auto-goto stops. Then, unless a wedding or
 * double-mount follow mode or a follow target is active, the main target moves in the direction
 * built by GetDirection. The component is created on demand by the static _instance getter.
 */
using UnityEngine;
using AllaNor;

public class windowGameControl : MonoBehaviour
{
    /// <summary>
    /// Set only by the _instance getter, which makes a new GameObject carrying this component the
    /// first time it is read.
    /// </summary>
    private static windowGameControl instance;

    private int lastwidth;
    private int lastheight;

    public static windowGameControl _instance
    {
        get
        {
            if (instance == null)
            {
                LoggerHelper.Debug("windowGameControl Instance");
                GameObject obj = new GameObject("windowGameControl");
                instance = obj.AddComponent<windowGameControl>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Has no body; reading _instance is what creates the component.
    /// </summary>
    public void Init()
    {

    }

    void Awake()
    {
        // Seeding these here means the first Update sends no resize message unless the screen
        // really changed.
        lastwidth = Screen.width;
        lastheight = Screen.height;
    }

    void Update()
    {
        if (Screen.width != lastwidth || Screen.height != lastheight)
        {
            lastwidth = Screen.width;
            lastheight = Screen.height;
            Global.mRTAnchor.enabled = true;
            MsgDispatch.SendMsg(LocalMsgType.CHANGE_UI_SIZE, null, false);
        }

        if (DisplayMap.mTarget == null)
        {
            return;
        }
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow))
        {
            // Any movement key cancels auto-pathing first, even in the wedding or mount modes
            // below that then skip manual movement.
            DisplayMap.DigDic = null;
            if (DisplayMap.mTarget != null)
            {
                DisplayMap.mTarget.StopAutoGotoLogic();
            }
            
            //婚礼宴席变身，键盘移动保持不变
            if(DisplayMap.mTarget != null && DisplayMap.mTarget.IsWeddingPartyMode(true))
            {
                return;
            }

            if (DisplayMap.mTarget != null && DisplayMap.mTarget.IsWeddingPartyFollowMode(true))
            {
                return;
            }

            //还有一个父母座骑摇摆的功能，也需要保持不变
            if(DisplayMap.mTarget != null && DisplayMap.mTarget.IsDoubleMountFollow(true) == true)
            {
                return;
            }

            Vector3 dir = GetDirection();
            if (dir != Vector3.zero)
            {
                DisplayMap.DigDic = null;

                // While following another object by ID, keys still cancel auto-pathing but do not
                // move the character.
                if(DisplayMap.mFollowTargetID != 0)
                {
                    return;
                }

                if (DisplayMap.mTarget != null)
                {
                    DisplayMap.mTarget.MoveByDirection(dir);
                }
            }
        }
    }
    /// <summary>
    /// Diagonals are tested before single keys, so W+A returns (-100, 100, 0) rather than straight
    /// up. Pairs only count within one key set: W with LeftArrow falls through to W and gives (0,
    /// 100, 0). x is left or right, y is up or down, and z is always 0.
    /// </summary>
    Vector3 GetDirection()
    {
        if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) ||
            (Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.LeftArrow)))
        {
            return new Vector3(-100, 100, 0);
        }

        if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D)) ||
            (Input.GetKey(KeyCode.UpArrow) && Input.GetKey(KeyCode.RightArrow)))
        {
            return new Vector3(100, 100, 0);
        }
        if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) ||
            (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.LeftArrow)))
        {
            return new Vector3(-100, -100, 0);
        }

        if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) ||
            (Input.GetKey(KeyCode.DownArrow) && Input.GetKey(KeyCode.RightArrow)))
        {
            return new Vector3(100, -100, 0);
        }

        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            return new Vector3(0, 100, 0);
        }
        if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
        {
            return new Vector3(0, -100, 0);
        }
        if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            return new Vector3(-100, 0, 0);
        }
        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            return new Vector3(100, 0, 0);
        }
        return Vector3.zero;
    }

}
