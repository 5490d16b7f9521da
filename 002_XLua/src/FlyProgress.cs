/*
 * Shows a timed fly progress bar: Begin, via FLY_PROGRESS_BEGIN, stores the FlyParam, resets the
 * clock and shows objContent; Update fills spriteFg as nowTime / flyTime and, when time runs out,
 * hides the bar and sends a request chosen by flyParam.type. A bool arriving with
 * FLY_AFTER_CHECK_RESULT then either calls Fly with the stored parameters or shows a tip, and
 * slides the UI in.
 */
using UnityEngine;
using AllaNor;

public class FlyProgress : MonoBehaviour
{
    public GameObject objContent;

    public UISprite spriteFg;

    //过去时间
    private float nowTime;

    //飞行时间
    private float flyTime;

    private FlyParam flyParam;

    void Awake()
    {
        MsgDispatch.AddListener(LocalMsgType.FLY_PROGRESS_BEGIN, Begin);
        MsgDispatch.AddListener(LocalMsgType.FLY_AFTER_CHECK_RESULT, OnAfterFlyCheckResult);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FLY_PROGRESS_BEGIN, Begin);
        MsgDispatch.RemoveListener(LocalMsgType.FLY_AFTER_CHECK_RESULT, OnAfterFlyCheckResult);
    }

    void Update()
    {
        // Time only advances while the bar is shown; hiding it below stops the request being sent
        // again.
        if (objContent.activeSelf)
        {
            nowTime += Time.deltaTime;

            // A flyTime of 0 skips the fill, avoiding a division by zero, and the bar closes on
            // the first frame.
            if (flyTime > 0)
            {
                spriteFg.fillAmount = nowTime / flyTime;
            }
            
            if (nowTime >= flyTime)
            {
                GameObjectExpand.AFHide(objContent);

                // Type -100 sends operation 200 with the map name; any other type sends 301 with
                // an empty string.
                if (flyParam != null)
                {
                    //南疆的飞行请求
                    if (flyParam.type == -100)
                    {
                        Global.mInterClient.LuaMsg("ClientOperThroughServer", 200, flyParam.mapName);
                    }//普通迷宫请求
                    else
                    {
                        Global.mInterClient.LuaMsg("ClientOperThroughServer", 301, "");
                    }
                }
            }
        }
    }

    private void OnAfterFlyCheckResult(object param)
    {
        if ((bool)param)
        {
            if (flyParam == null)
            {
                Debug.LogError("OnAfterFlyCheckResult----------------------->>>null!");
                return;
            }
            LoggerHelper.Debug("传送地图名称==111==" + flyParam.mapName);
            Global.mInterClient.Fly(flyParam.mapName, flyParam.x, flyParam.y, flyParam.level, flyParam.npcID, flyParam.type);
        }
        else
        {
            Global.Alert(Global.GetTip("F_P_10539"));
        }
        // Runs on both outcomes.
        Global.UISlideIn();
    }

    public void Begin(object param)
    {
        flyParam = (FlyParam)param;
        if (flyParam == null)
        {
            Debug.LogError("FlyProgress---------------->>>flyParam is null!");
            return;
        }

        flyTime = flyParam.flyTime;
        // -1 means no countdown: the bar is hidden and no request is sent.
        if (flyTime == -1)
        {
            GameObjectExpand.AFHide(objContent);
            return;
        }
        nowTime = 0;
        GameObjectExpand.AFShow(objContent);
    }
}
