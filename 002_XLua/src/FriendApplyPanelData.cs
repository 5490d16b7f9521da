/*
 * Shows the pending friend requests held in UIMsgReceive.instance.mAllReqFriendInfoDic. Init
 * creates one FriendApplyItemData row per stored entry, and rows call DestroyFriendApply after
 * being accepted. Both bulk actions send a single FriendSystem talk-100 request with nOneKey 1.
 * They then clear the local dictionary and close the panel through UIManager under the name
 * "friendapplypanel".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using FriendProto;

    /// <summary>
    /// 好友申请面板
    /// </summary>
    public class FriendApplyPanelData : CustomBehavior
    {
        public UISprite uiEffect_spr;
        public GameObject mContent;
        public Transform ItemList;
        public UIGrid ItemParent;
        public GameObject Item;
        public Transform mBgParent;
        public UILabel mTips;
        public UIScrollBar bar;
        void Awake()
        {
        }

        // Use this for initialization
        void Start()
        {
            PubBgPrefabParam pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("F_friend_req1"),
             mBgParent, Close, PubBgPrefabType.BgType1, 716, 442);
            MsgDispatch.SendMsg((int)UIMsg.s_SetPubBgPrefab, pubBgPrefabParam, false);
            mTips.text = Global.GetTip("HAOYOUTIPS");
            ShowBtnEffect();
        }

        void OnDestroy()
        {
        }

        void ShowBtnEffect()
        {
            UIEffectParam param = new UIEffectParam();
            param.effectName = "effect_btnfinishtask";
            param.uiCenterSprite = uiEffect_spr;
            param.parentTf = uiEffect_spr.transform;
            UIEffectManager.Instance.LoadUIEffect(param,GarteRel.StaticData.SourceLoderType.EFECT);
 
        }

        public override void Init(object param)
        {
            // Rows are built here in Init rather than in Start, and the scrollbar is set to 0 so
            // the list opens at its top.
            CreateItem();
            bar.value = 0;
        }


        void CreateItem()
        {
            foreach (CommonSpace.PlayerFacadeInfo info in UIMsgReceive.instance.mAllReqFriendInfoDic.Values)
            {
                Transform tf = ItemParent.transform;
                Global.AddWidget<FriendApplyItemData>(tf, this.Item).GetData(info,this);
            }
            StartCoroutine(RePosition());
        }

        IEnumerator RePosition()
        {
            // Waits one frame so rows created or destroyed this frame are settled before the grid
            // lays them out.
            yield return null;
            ItemParent.Reposition();
        }

        public void DestroyFriendApply(FriendApplyItemData friend, string name)
        {
            Destroy(friend.gameObject);
            StartCoroutine(RePosition());
            // Removes the first notification entry whose values include the player's name. The
            // break stops after that match, so enumeration does not go on over a collection that
            // was just changed.
            foreach (var item in MainPanelIconNotify.FriendApplys)
            {
                if (item.ContainsValue(name))
                {
                    MainPanelIconNotify.FriendApplys.Remove(item);
                    break;
                }
            }
        }

        //清空
        public void Clear_Click()
        {
            foreach (Transform child in ItemParent.transform)
            {
                Destroy(child.gameObject);
            }
            // The local dictionary is cleared along with the rows, so a reopened panel starts
            // empty.
            UIMsgReceive.instance.mAllReqFriendInfoDic.Clear();

            C_S_HandleRequest handleMsg = new C_S_HandleRequest();
            // nAgree 0 with nOneKey 1 and no target role ID declines all requests in one message.
            handleMsg.nAgree = 0;
            handleMsg.nOneKey = 1;
            Global.SendLuaMsg("FriendSystem", 100, handleMsg);
            Close();
        }


        public void Close()
        {
            MsgDispatch.SendMsg((int)UIMsg.s_CloseBtnNotifyGM, null);
            UIManager.GetInstance().Close("friendapplypanel");
            MsgDispatch.SendMsg("FriendData_RefreshRP", null);
        }

        public void OneKeyAddFriendsData()
        {
            C_S_HandleRequest handleMsg = new C_S_HandleRequest();
            handleMsg.nAgree = 1;
            handleMsg.nOneKey = 1;
            Global.SendLuaMsg("FriendSystem", 100, handleMsg);

            // Cleared after sending so the accepted requests are not listed again.
            UIMsgReceive.instance.mAllReqFriendInfoDic.Clear();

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
