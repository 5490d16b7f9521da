/*
 * Shows the game bulletin. Awake subscribes to common Lua messages, and Start requests the current
 * bulletin. CommonLuaMsg handles only the bulletin reply: it either shows the empty view or loads
 * the bulletin entry by id, rebuilds the reward icons, sets the content text and sets the
 * claim-button state. Click_lq sends a claim request for the id from the last reply.
 */
using System.Collections.Generic;
using Bulletin;
using UnityEngine;
using System;
using AllaNor;
using System.IO;
using XLua;

/// <summary>
///   游戏公告
/// </summary>
public class BulletinPanelData : MonoBehaviour
{

    public UISprite ylq_spr;
    public GameObject obj_go;
    public UILabel titel_lbl;
    public UILabel content_lbl;
    public UISprite lqbtn_spr;
    public UILabel lqLabel_lbl;
    public UIGrid reward_grid;
    public GameObject wuGongGao_go;
    bool isNewBulletin = false;//新公告
    bool isReword = false;
    /// <summary>
    /// Bulletin id from the last reply; Click_lq sends it, and it is 0 before any reply arrives.
    /// </summary>
    int id;
    bulletinDB mDB;
    private void Start()
    {
        LoggerHelper.Debug("start");
        Global.SendLuaMsg<string>("Bulletin", (int)TALK_ID.GETBULLETIN, "");
    }

    // Use this for initialization
    void Awake()
    {
        MsgDispatch.AddListener((int)MSG.COMM_LUA_MESSAGE, CommonLuaMsg);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)MSG.COMM_LUA_MESSAGE, CommonLuaMsg);
    }

    private void CommonLuaMsg(object param)
    {
        try
        {
            var MsgDic = (Dictionary<object, object>)param;
            int windowID = (int)MsgDic["windowid"];
            int talkID = (int)MsgDic["talkid"];
            Stream stream = (Stream)MsgDic["msg"];

            // Messages for other modules or talk ids pass through without effect.
            if (windowID == (int)MODULE.BULLETIN && talkID == (int)TALK_ID.RLT_BULLETIN)
            {
                var msg = Global.ProtoDeserialize<Msg_S2C_Bulletin_SendBulletinInfo>(stream);
                id = msg.nBulletinid;
                var state = 0;
                state = msg.nHaveBulletin;
                LoggerHelper.Debug(state.ToString() + "是否有新公告");
                state = msg.nIsGetAward;
                LoggerHelper.Debug(state.ToString() + "领奖状态");
                state = msg.nBulletinid;
                LoggerHelper.Debug(state.ToString() + "公告id");
                // An id of 1 switches to the empty-state object and skips loading the bulletin
                // entry.
                if (id == 1)
                {
                    LoggerHelper.Debug("暂无公告");
                    isNewBulletin = false;
                    obj_go.AFHide();
                    wuGongGao_go.AFShow();
                    return;
                }
                LoggerHelper.Debug("有公告");
                isNewBulletin = true;
                obj_go.AFShow();
                wuGongGao_go.AFHide();
                mDB = JsonDB.Get_bulletinDB(id);
                CreateReword(mDB, reward_grid.transform);
                ShowContent(mDB._content);
                FreshState(msg.nIsGetAward);

                state = msg.nHaveBulletin;
                LoggerHelper.Debug(state.ToString() + "是否有新公告");
                state = msg.nIsGetAward;
                LoggerHelper.Debug(state.ToString() + "领奖状态");
                state = msg.nBulletinid;
                LoggerHelper.Debug(state.ToString() + "公告id");
            }
        }
        catch
        {
        }
    }

    private void CreateReword(bulletinDB db, Transform parent)
    {
        // Old reward icons are destroyed first so each reply rebuilds the list. Destroy is
        // deferred until the end of the frame, so the old children are detached first and the
        // Reposition below does not see them.
        for (int c = parent.childCount - 1; c >= 0; c--)
        {
            Transform t = parent.GetChild(c);
            t.SetParent(null);
            UnityEngine.Object.Destroy(t.gameObject);
        }
        // Awards use the form "type;count|type;count". For "101;5|102;1", two icons are requested
        // at x 0 and x 78. A malformed entry is skipped by the catch below.
        var rewordStr = db._awards.Split('|');
        string[] reward;
        for (int i = 0; i < rewordStr.Length; i++)
        {
            try
            {
                reward = rewordStr[i].Split(';');
                var param = new UtilItemParam();
                param.mParent = parent;
                param.mLocalScale = Vector3.one;
                param.mLocalPos = new Vector3(78 * i, 0);
                param.mTypeID = AFUtil.ParseInt(reward[0]);
                param.mZipNum = AFUtil.ParseInt(reward[1]);
                // The icon itself is created by the handler of UTIL_TOPARTICLE under the given
                // parent.
                MsgDispatch.SendMsg((int)MSG.UTIL_TOPARTICLE, param, false);
            }
            catch { }
        }
        reward_grid.Reposition();
    }

    /// <summary>
    /// State 0 shows the claim button. State 1 shows the claimed mark and hides the button. State 2
    /// hides the mark and greys the controls. Any other value leaves the view unchanged.
    /// </summary>
    private void FreshState(int state)
    {
        switch (state)
        {
            case 0:
                ylq_spr.gameObject.AFHide();
                lqbtn_spr.gameObject.AFShow();
                Global.SetGrey(ylq_spr, lqLabel_lbl, false);
                break;
            case 1:
                ylq_spr.gameObject.AFShow();
                lqbtn_spr.gameObject.AFHide();
                Global.SetGrey(ylq_spr, lqLabel_lbl, false);
                break;
            case 2:
                ylq_spr.gameObject.AFHide();
                Global.SetGrey(ylq_spr, lqLabel_lbl, true);
                break;
            default:
                break;
        }
    }
    private void ShowContent(string str)
    {
        if (content_lbl != null)
            content_lbl.text = str;
    }

    
    public void Click_lq()
    {
        LoggerHelper.Debug(id.ToString() + "id ");
        var msg = new Msg_C2S_Bulletin_getaward();
        msg.nBulletinid = id;
        Global.SendLuaMsg<Msg_C2S_Bulletin_getaward>("Bulletin", (int)TALK_ID.GETREWORD, msg);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
