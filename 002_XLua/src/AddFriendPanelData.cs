/*
 * Runs an add-friend window. It asks for recommended players on start and on refresh, and rebuilds
 * a grid of item rows from each server reply. Replies come through MsgDispatch as a dictionary
 * holding a window id, a talk id and a proto stream. Talk id 100 answers the recommendation
 * request and 200 answers the name search, and both are read as MSG_S2C_FriendRecommends. Rows get
 * this panel so they can remove themselves through DestroyRecommendFriend.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using System;
using FriendWndMsg;

public class AddFriendPanelData : MonoBehaviour
{
    public GameObject mFriendItem;
    public UIGrid mFriendItemParant;
    public Transform mFriendItemList;
    public UIInput mFind_input;
    public Transform mBgParent;
    public UILabel mTips;
    public UIScrollBar bar;
    public UISprite mEffPanrent;
    void Awake()
    {
        MsgDispatch.AddListener((int)UIMsg.s_CloseAllOpenPanel, CommonLuaMsg);
    }

    // Use this for initialization
    void Start () {
        // Talk id 100 with an empty body asks for recommendations; the reply is handled in
        // CommonLuaMsg under the same talk id.
        Global.mInterClient.LuaMsg("friendwnd", 100, "");
        PubBgPrefabParam pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("F_add_friend"),
           mBgParent, Close, PubBgPrefabType.BgType1, 716, 442);
        MsgDispatch.SendMsg((int)UIMsg.s_SetPubBgPrefab, pubBgPrefabParam, false);

        mFind_input.defaultText = Global.GetTip("F_click_input");
        mTips.text = Global.GetTip("HAOYOUTIPS");
        CreateEff();
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)UIMsg.s_CloseAllOpenPanel, CommonLuaMsg);
    }
    void CommonLuaMsg(object param)
    {
        // The three casts assume the dictionary holds windowid, talkid and msg with these types;
        // they run outside the try block below.
        int windowID = (int)((Dictionary<object, object>)param)["windowid"];
        int talkId = (int)((Dictionary<object, object>)param)["talkid"];
        System.IO.Stream msg = (System.IO.Stream)((Dictionary<object, object>)param)["msg"];
        if (windowID == 63)
        {
            if (talkId == 100)
            {
                if (msg != null)
                {
                    // Deserialization happens before the try, so the catch covers only the list
                    // rebuild.
                    var msgsc = Global.ProtoDeserialize<MSG_S2C_FriendRecommends>(msg);
                    try
                    {
                        var rendList = msgsc.recommends;
                        // Existing rows are destroyed before the new list is built, so each reply
                        // replaces the list rather than adding to it.
                        foreach (Transform child in mFriendItemParant.transform)
                        {
                            Destroy(child.gameObject);
                        }
                        foreach (var item in rendList)
                        {
                            CreateRecommendFriends(item);
                        }
                        StartCoroutine(RePosition());
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error(e.Message);
                    }
                }
            }
            else if (talkId == 200 && msg != null)
            {
                // A search reply is read with the same recommendation message type, so found
                // players are shown as rows just like recommendations.
                var msgsc = Global.ProtoDeserialize<MSG_S2C_FriendRecommends>(msg);
                try
                {
                    var rendList = msgsc.recommends;
                    foreach (Transform child in mFriendItemParant.transform)
                    {
                        Destroy(child.gameObject);
                    }
                    foreach (var item in rendList)
                    {
                        CreateRecommendFriends(item);
                    }
                    StartCoroutine(RePosition());
                }
                catch (Exception e)
                {
                    LoggerHelper.Error(e.Message);
                }
            }
        }
    }
    /// <summary>
    /// 发送推荐好友消息
    /// </summary>
    public void SendMsg()
    {
        // Sends the same window name, "friendwnd", used in Start and ChangeFriends.
        Global.mInterClient.LuaMsg("friendwnd", 100, "");
    }

    /// <summary>
    /// 创建推荐好友
    /// </summary>
    /// <param name="node"></param>
    void CreateRecommendFriends(MSG_S2C_FriendRecommendNode node)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("name", node.strPlayerName);
        dict.Add("level", node.iLevel);
        dict.Add("power", node.iCE);
        dict.Add("job",node.iJob);
        dict.Add("roleID", node.strRoleID);
        dict.Add("gender", node.iGender);
        dict.Add("headIconID", node.iHeadIcon);
        dict.Add("headIconBg", node.iHeadBgIcon);
        // The copy is made without a parent and then reparented; resetting local position and
        // scale afterwards keeps the row from carrying over the template's placement.
        GameObject go = GameObject.Instantiate(mFriendItem);
        go.transform.parent = mFriendItemParant.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        // The dictionary keys are what RecommendFriendItemData receives, and passing this gives
        // the row a reference back to this panel.
        go.GetComponent<RecommendFriendItemData>().GetData(dict, this);
    }

    public void DestroyRecommendFriend(RecommendFriendItemData friend)
    {
        Destroy(friend.gameObject);
        StartCoroutine(RePosition());
    }

    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame, so waiting one frame lets Reposition
    /// lay out only the rows that remain. The grid is first moved back to (-136, 52) and the
    /// scrollbar set to 0, so the list starts from its top.
    /// </summary>
    public IEnumerator RePosition()
    {
        mFriendItemParant.transform.localPosition = new Vector3(-136, 52, 0);
        yield return null;
        mFriendItemParant.Reposition();
        bar.value = 0;
    }

    void CreateEff()
    {
        UIEffectParam param = new UIEffectParam();
        param.effectName = "effect_btnfinishtask";
        param.parentTf = mEffPanrent.gameObject.transform;
        param.uiCenterSprite = mEffPanrent;
        UIEffectManager.Instance.LoadUIEffect(param,GarteRel.StaticData.SourceLoderType.EFECT);
    }
    public void FindFriends()
    {
        if (!string.IsNullOrEmpty(mFind_input.value))
        {
            MSG_C2S_FriendFind msgFind = new MSG_C2S_FriendFind();
            msgFind.strPlayerName = mFind_input.value;
            // Talk id 200 carries the typed find request, and its reply reaches CommonLuaMsg as
            // talk id 200. The input is cleared afterwards, ready for the next search.
            Global.SendLuaMsg("friendwnd", 200, msgFind);
            mFind_input.value = "";
        }
        else
        {
            // Reached on null or empty input; no request is sent.
            Global.Alert(Global.GetTip("A_F_P_D_11601"));
        }
    }
	
	public void Close()
    {
        Destroy(gameObject);
    }

    public void ChangeFriends()
    {
        Global.mInterClient.LuaMsg("friendwnd", 100, ""); 
    }

    public void ClickOneKeyAddBtn()
    {
        // With no rows an alert is shown instead, but Close runs in both cases, so the panel
        // always shuts after this button.
        if (mFriendItemParant.transform.childCount > 0)
        {
            foreach (Transform child in mFriendItemParant.transform)
            {
                child.GetComponent<RecommendFriendItemData>().AddFriend();
            }
        }
        else
        {
            Global.Alert(Global.GetTip("A_F_P_D_11602"));
        }

        Close();
    }
    
    public void ShowHelp()
    {
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 130);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
