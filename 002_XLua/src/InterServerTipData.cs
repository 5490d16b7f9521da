/*
 * Shows mContent for three seconds when message 206 carries a team id from 10001 to 10004, and
 * hides it early on message 1073. Both listeners are added in Awake and removed in OnDestroy, so
 * the handlers run only while the component exists.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 601


public class InterServerTipData : MonoBehaviour
{
    public GameObject mContent;

#region hotfix

    void Awake()
    {
        MsgDispatch.AddListener(1073, Close);
        MsgDispatch.AddListener(206, ShowTip);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(1073, Close);
        MsgDispatch.RemoveListener(206, ShowTip);
    }

    private void ShowTip(object param)
    {
        int teamid = AFUtil.ParseInt(param.ToString());
        if (teamid >= 10001 && teamid <= 10004)
        {

            int templeid = teamid % 100;
            int selfTempleid = Global.mInterClient.mMainCharacter.mTeamID % 100;
        }

        switch (teamid)
        {
            case 10001:
                GameObjectExpand.AFShow(mContent);
                // Invoke finds Hide by its name, so renaming Hide stops the auto-hide. Each tip
                // schedules its own call, so a second tip shown within three seconds is hidden
                // when the first timer fires.
                Invoke("Hide", 3.0f); //一定时间后 自动隐藏
                break;
            case 10002:
                GameObjectExpand.AFShow(mContent);
                Invoke("Hide", 3.0f); //一定时间后 自动隐藏
                break;
            case 10003:
                GameObjectExpand.AFShow(mContent);
                Invoke("Hide", 3.0f); //一定时间后 自动隐藏
                break;
            case 10004:
                GameObjectExpand.AFShow(mContent);
                Invoke("Hide", 3.0f); //一定时间后 自动隐藏
                break;
        }
    }

    private void Hide()
    {
        GameObjectExpand.AFHide(mContent);
    }

    private void Close(object param)
    {
        if (mContent.activeSelf)
        {
            Hide();
        }
    }

#endregion
}
