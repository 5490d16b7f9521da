/*
 * Shows pending friend requests as a scrollable grid with one item widget per entry in the request
 * dictionary shared through UIMsgReceive, plus a placeholder tip whenever no item is visible. Init
 * builds the items, and Start wires the close, reject-all and accept-all buttons. Both bulk
 * actions send one C_S_HandleRequest to the "FriendSystem" Lua handler, empty the shared
 * dictionary and close the panel. Closing broadcasts messages so other views refresh the friend
 * tip and red dot. Each item calls DestroyFriendApply to remove itself.
 */
using System.Collections;
using UnityEngine;
using AllaNor;
using FriendProto;
using System.Collections.Generic;
using CommonSpace;

public class FriendApplyPanelView : CustomBehavior
{
    #region Field And Property
    public Transform noTip_tf;
    public GameObject close_go;
    public GameObject clearAll_go;
    public GameObject oneKeyAdd_go;
    public Transform itemList_tf;
    public UIGrid itemParent_grid;
    public UILabel mTips_lbl;
    public GameObject Item;
    public UIScrollBar bar;
    /// <summary>
    /// Created lazily by SettingNoTipState and reused on every later call.
    /// </summary>
    private GameObject None_go = null;

    /// <summary>
    /// The placeholder shows when the grid has no children or when every child is inactive. For
    /// example, three hidden items still count as empty, while one active item hides the tip.
    /// </summary>
    private void SettingNoTipState()
    {
        bool noTipState = true;
        if (None_go == null)
        {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NoFriendApply_Tip"), noTip_tf, "");
        }
        if (itemParent_grid.transform.childCount <= 0)
        {
            noTipState = true;
        }
        else
        {
            for(int i = 0; i < itemParent_grid.transform.childCount; i++)
            {
                if (itemParent_grid.transform.GetChild(i).gameObject.activeSelf)
                {
                    noTipState = false;
                    break;
                }
            }
        }

        None_go.SetActive(noTipState);
    }
    #endregion

    #region Mono
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(clearAll_go).onClick = ClearAllClick;
        UIEventListener.Get(oneKeyAdd_go).onClick = OneKeyAddClick;
    }
    private void AddListeners()
    {

    }
    private void RemoveListeners()
    {

    }
    void Start()
    {
        SettingNoTipState();
        AddUIListeners();
        mTips_lbl.text = Global.GetTip("HAOYOUTIPS");
        ShowBtnEffect();
    }

    private void ShowBtnEffect()
    {
    }

    public override void Init(object param)
    {
        CreateItem();
        bar.value = 0;
    }
    #endregion

    #region CallBack
    private void CreateItem()
    {

        // Each item receives this panel so it can later call DestroyFriendApply. SettingNoTipState
        // runs only after all items are added, so the tip reflects the new children.
        foreach (PlayerFacadeInfo info in UIMsgReceive.instance.mAllReqFriendInfoDic.Values)
        {            

            Global.AddWidget<FriendApplyItemView>(itemParent_grid.transform, Item).GetData(info, this);

        }
        SettingNoTipState();
        StartCoroutine(RePosition());
    }

    private IEnumerator RePosition()
    {
        // Object.Destroy only takes effect at the end of the frame, so waiting a frame keeps a
        // removed item out of the grid layout and the scroll reset.
        yield return null;
        itemParent_grid.Reposition();
        itemList_tf.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    public void DestroyFriendApply(FriendApplyItemView friend,string name)
    {
        GameObject.Destroy(friend.gameObject);
        StartCoroutine(RePosition());
        // Only the first notification entry holding the name is removed. Returning right after
        // Remove stops the foreach from continuing over the changed list.
        foreach (Dictionary<object, object> dic in MainPanelIconNotify.FriendApplys)
        {
            if (dic.ContainsValue(name))
            {
           
                MainPanelIconNotify.FriendApplys.Remove(dic);
                return;
            }
        }

    }

    public void Clear_Click()
    {
        
        foreach (Transform child in itemParent_grid.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
        //所有都不同意
        UIMsgReceive.instance.mAllReqFriendInfoDic.Clear();
        C_S_HandleRequest request = new C_S_HandleRequest();
        // nAgree 0 with nOneKey 1 rejects every pending request in one message.
        // OneKeyAddFriendsData sends the same request with nAgree 1 to accept them all.
        request.nAgree = 0;
        request.nOneKey = 1;
        Global.SendLuaMsg<FriendProto.C_S_HandleRequest>("FriendSystem", 100, request);

        Close();
    }

    public void Close()
    {
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_FRIEND_TIP, null);//关闭好友申请面板
        UIManager.GetInstance().Close("friendapplypanel");
        //更新好友的小红点
        MsgDispatch.SendMsg("FriendData_RefreshRP", null);
    }
    #endregion

    #region 服务器回应
    public void OneKeyAddFriendsData()
    {
        C_S_HandleRequest request = new C_S_HandleRequest();
        request.nAgree = 1;
        request.nOneKey = 1;
        Global.SendLuaMsg<FriendProto.C_S_HandleRequest>("FriendSystem", 100, request);
        UIMsgReceive.instance.mAllReqFriendInfoDic.Clear();
        Close();
    }
    #endregion

    #region CallBackFucntion

    #region Btn CallBack包含ICON
    public void CloseClick(GameObject go)
    {
        PlaySound();
        Close();
    }

    public void ClearAllClick(GameObject go)
    {
        PlaySound();
        this.Clear_Click();
    }

    public void OneKeyAddClick(GameObject go)
    {
        PlaySound();
        OneKeyAddFriendsData();
     
    }
    #endregion

    #region 播放声音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

    #endregion
}
