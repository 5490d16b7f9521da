/*
 * Runs the add-friend panel, which shows recommended players or search results in a grid and lets
 * the player add them. Awake subscribes CommonLuaMsg to the client Lua message channel, and Start
 * wires the buttons and requests recommendations with talk id 100. Replies for this window, talk
 * id 100 (recommendations) or 200 (name search), rebuild the grid in the same way: old items are
 * cleared, one item is made per node, the empty tip is updated and a one-frame-delayed re-layout
 * runs. Each item receives this panel through GetData, and DestroyRecommendFriend removes a single
 * item and re-lays the grid. OnDestroy removes the subscription.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using Object = UnityEngine.Object;
using System;
using MessageLibrary;
using XLua;
[Hotfix]
public class AddFriendPanelView : MonoBehaviour
{

    public Transform noTip_tf;
    public GameObject close_go;
    public Transform bgParent_tf;
    public GameObject find_go;
    public GameObject change_go;
    public GameObject oneKeyAdd_go;
    public Transform itemList_tf;
    public UIGrid mFriendItemParant_grid;
    public UILabel mTips_lbl;
    public UIInput mFind_input;
    public UIScrollBar bar;
    public GameObject mFriendItem;

    //内部数据：
    GameObject None_go;
    //-----------------方法-------------
    void SettingNoTipState()
    {
        bool isShow = true;
        // The tip object is created on the first call and reused after that, parented under
        // noTip_tf.
        if (None_go == null)
        {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NoAddFriend_Tip"), noTip_tf, "");
        }
        if (mFriendItemParant_grid.transform.childCount <= 0)
        {
            isShow = true;
        }
        else
        {
            // The tip shows only when no child of the grid is active, so children that have been
            // deactivated but are still waiting on Destroy count as gone.
            for (int i = 0; i < mFriendItemParant_grid.transform.childCount; i++)
            {
                if (mFriendItemParant_grid.transform.GetChild(i).gameObject.activeSelf)
                {
                    isShow = false;
                    break;
                        
                }
            }
        }
        None_go.SetActive(isShow);
    }
    void AddUIListeners()
    {
        UIEventListener.Get(find_go).onClick = FindClick;
        UIEventListener.Get(change_go).onClick = ChangeClick;
        UIEventListener.Get(oneKeyAdd_go).onClick = OneKeyAddClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }
    void AddListeners()
    {
        // Subscribing in Awake puts the handler in place before Start sends the first request.
        MsgDispatch.AddListener((int)LuaMessageID.ClientLuaMsg, CommonLuaMsg);
    }
    void RemoveListeners()
    {
        
         MsgDispatch.RemoveListener((int)LuaMessageID.ClientLuaMsg, CommonLuaMsg);
        
      
    }
    void Awake()
    {
        AddListeners();
    }
    void Start()
    {
        AddUIListeners();
        //请求推荐好友的数据
        Global.mInterClient.LuaMsg("friendwnd", 100, "");
        mFind_input.defaultText = Global.GetTip("F_click_input");
        mTips_lbl.text = Global.GetTip("HAOYOUTIPS");
    }
    //销毁时移除事件
    void OnDestroy()
    {
        RemoveListeners();
    }
    //被动接收服务端传过来的通用字符串LuaMsg
    void CommonLuaMsg(System.Object param)
    {
        // param must be a dictionary with "windowid", "talkid" and "msg" keys; these casts and
        // lookups sit outside the try block, so a bad payload throws out of the handler.
        Dictionary<System.Object, System.Object> param1 = (Dictionary<System.Object, System.Object>)param;
        int windowid = (int)param1["windowid"];
        int talkid = (int)param1["talkid"];
        System.IO.Stream msg = (System.IO.Stream)param1["msg"];
        // All client Lua messages share this channel, so replies for other windows are ignored
        // here.
        if (windowid == (int)SysWindowID.AddFriend)
        {
            if (talkid == 100)//返回填充列表的数据
            {
                if (msg != null)
                {
                    // Deserialization is also outside the try, so its failures are not logged by
                    // the catch below.
                    FriendWndMsg.MSG_S2C_FriendRecommends fie = Global.ProtoDeserialize<FriendWndMsg.MSG_S2C_FriendRecommends>(msg);
                    try
                    {
                        var feed = fie.recommends;
                        //销毁所有item
                        foreach (Transform node in mFriendItemParant_grid.transform)
                        {
                            // Destroy only takes effect at the end of the frame, so deactivating
                            // first keeps SettingNoTipState from seeing the old items as active.
                            node.gameObject.SetActive(false);
                            Destroy(node.gameObject);
                        }
                        //创建推荐好友
                        foreach (var item in feed)
                        {
                            // An empty recommends list leaves the grid empty, and the tip is then
                            // shown.
                            CreateRecommendFriends(item);
                        }
                        

                        SettingNoTipState();
                        StartCoroutine(RePosition());
                    }
                    catch (System.Exception e)
                    {
                        // Only the message is logged, and the grid may stay partly rebuilt.
                        LoggerHelper.Error(e.Message);
                    }
                }

            }
            else if (talkid == 200)//返回搜好友
            {
                if (msg != null)
                {
                    // Search results use the same message type and the same rebuild steps as talk
                    // id 100.
                    FriendWndMsg.MSG_S2C_FriendRecommends fie = Global.ProtoDeserialize<FriendWndMsg.MSG_S2C_FriendRecommends>(msg);
                    try
                    {
                        var feed = fie.recommends;
                        foreach (Transform node in mFriendItemParant_grid.transform)
                        {
                            node.gameObject.SetActive(false);
                            Destroy(node.gameObject);
                        }
                        foreach (var item in feed)
                        {
                            CreateRecommendFriends(item);
                        }

                        
                        SettingNoTipState();
                        StartCoroutine(RePosition());
                    }
                    catch (System.Exception e)
                    {
                        LoggerHelper.Error(e.Message);
                    }
                }
            }
        }
        
    }
    public void SendMsg()
    {
        //请求推荐好友的数据
        Global.mInterClient.LuaMsg("friendwnd", 100, "");
    }
    void CreateRecommendFriends(FriendWndMsg.MSG_S2C_FriendRecommendNode node)
    {
        // The node's fields are packed into a string-keyed dictionary for the item's GetData,
        // along with this panel as its owner.
        Dictionary<string, System.Object> info = new Dictionary<string, System.Object>();
        info.Add("name", node.strPlayerName);
        info.Add("level", node.iLevel);
        info.Add("power", node.iCE);
        info.Add("job", node.iJob);
        info.Add("roleID", node.strRoleID);
        info.Add("gender", node.iGender);
        info.Add("headIconID", node.iHeadIcon);
        info.Add("headIconBg", node.iHeadBgIcon);

        GameObject task = Instantiate(mFriendItem);
        task.transform.parent = mFriendItemParant_grid.transform;
        // Setting transform.parent keeps the world position, so local position and scale are reset
        // to put the clone at the grid origin at unit scale before Reposition lays it out.
        task.transform.localPosition = Vector3.zero;
        task.transform.localScale = Vector3.one;

        RecommendFriendItemView view = task.GetComponent<RecommendFriendItemView>();
        view.GetData(info, this);
    }
    public void DestroyRecommendFriend(RecommendFriendItemView friend)
    {
        Object.Destroy(friend.gameObject);

        // RePosition waits a frame before laying out, by which time the destroyed item has left
        // the grid.
        StartCoroutine(RePosition());
    }
    public IEnumerator RePosition()
    {
        // The grid is put back at the fixed local offset (-292, 38, 0) before layout.
        mFriendItemParant_grid.transform.localPosition = new Vector3(-292, 38, 0);
        yield return null;
        mFriendItemParant_grid.Reposition();
        // Zeroing the scroll bar and calling ResetPosition return the list view to its start after
        // the item count changes.
        bar.value = 0;
        itemList_tf.transform.GetComponent<UIScrollView>().ResetPosition();
    }
    void CreateEff()
    {
        UIEffectParam fp = new UIEffectParam();
        fp.effectName = "effect_btnfinishtask";
        fp.parentTf = mFriendItemParant_grid.gameObject.transform;
        // Loads the named UI effect with the grid as its parent.
        UIEffectManager.Instance.LoadUIEffect(fp);
    }

    public void FindFriends()
    {
        // Non-empty input is sent under talk id 200 and the field is cleared; the results come
        // back to CommonLuaMsg as talk id 200. Empty input only shows an alert.
        if (!string.IsNullOrEmpty(mFind_input.value))
        {
            FriendWndMsg.MSG_C2S_FriendFind info = new FriendWndMsg.MSG_C2S_FriendFind();
            info.strPlayerName = mFind_input.value;
            Global.SendLuaMsg<FriendWndMsg.MSG_C2S_FriendFind>("friendwnd", 200, info);
            mFind_input.value = "";
        }
        else
        {
            Global.Alert(Global.GetTip("A_F_P_D_11601"));
        }
    }
    public void Close()
    {
        Destroy(this.gameObject);
    }
    public void ChangeFriends()
    {
        Global.mInterClient.LuaMsg("friendwnd", 100, "");
    }
    //一键加为好友
    public void ClickOneKeyAddBtn()
    {
        if (mFriendItemParant_grid.transform.childCount > 0)
        {
            foreach (Transform node in mFriendItemParant_grid.transform)
            {
                // Each grid child is expected to carry a RecommendFriendItemView, which does the
                // actual add request.
                node.GetComponent<RecommendFriendItemView>().AddFriend();
            }
        }
        else
        {
            Global.Alert(Global.GetTip("A_F_P_D_11602"));
        }

        // The panel closes in both branches, including right after the empty-list alert.
        Close();
    }
    //介绍
    public void ShowHelp()
    {
        // Raises the shared help event with id 130 and true.
        MsgDispatch.SendMsg("PubHelp_ShowHelp", 130, true);
    }


    public void CloseClick(GameObject go)
    {
        this.PlaySound();
        // Same effect as Close, with the click sound first.
        Destroy(this.gameObject);
    }
    public void FindClick(GameObject go)
    {
        this.PlaySound();
        FindFriends();
    }
    public void ChangeClick(GameObject go)
    {
        ChangeFriends();
        this.PlaySound();
    }
    public void OneKeyAddClick(GameObject go)
    {
        ClickOneKeyAddBtn();
        this.PlaySound();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
