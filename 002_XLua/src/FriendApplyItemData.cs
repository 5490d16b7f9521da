/*
 * Fills one pending friend-request row from a PlayerFacadeInfo. On accept it sends the acceptance,
 * drops the request from the shared request dictionary and asks the owning panel to remove the
 * row.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;
using FriendProto;
using CommonSpace;

    public class FriendApplyItemData : MonoBehaviour
    {

        public UILabel mName;
        public UILabel mLevel;
        public UISprite mToXiang;
        public UISprite mTouXiangBg;
        public Transform mPowerParent;
        public GameObject mPubPowerPrefab;
        private PubPowerData mPubPowerData;
        private FriendApplyPanelData mTarget;
        public long ullRoleID;
        [HideInInspector]
        public string thisName;

        /// <summary>
        /// 初始化好友请求
        /// </summary>
        /// <param name="info"></param>
        /// <param name="target"></param>
        public void GetData(PlayerFacadeInfo info, FriendApplyPanelData target)
        {
            // The power widget is created once and reused if GetData is called again on the same
            // row.
            if(mPubPowerData == null)
            {
                mPubPowerData = Global.AddWidget<PubPowerData>(mPowerParent, mPubPowerPrefab);
            }

            mTarget = target;
            // Stored as a long, then turned back into a string for both the outgoing message and
            // the dictionary key.
            ullRoleID = AFUtil.ParseInt64(info.strRoleID, 0L);
            thisName = info.strRoleName;
            mName.text = StringHelper.GetShortName(thisName);
            mLevel.text = Global.GetTotalLevelString(info.nLevel);
            mPubPowerData.SetPower(info.nCE);
            mToXiang.spriteName = Global.GetPlayerHeadIconName(info.nHeadId, info.nGender, info.nJob);
            mTouXiangBg.spriteName = Global.GetPlayerHeadIconBgName(info.nHeadBgId);
        }

        public void AddFriend()
        {
            C_S_HandleRequest handleMsg = new C_S_HandleRequest();
            handleMsg.strTargetRoleID = ullRoleID.ToString();
            // nAgree 1 with nOneKey 0 targets only the role in strTargetRoleID, unlike the panel's
            // bulk calls, which set nOneKey to 1.
            handleMsg.nAgree = 1;
            handleMsg.nOneKey = 0;
            Global.SendLuaMsg("FriendSystem", 100, handleMsg);
            Global.Alert(Global.GetTip("F_A_I_D_11603"));

            if(UIMsgReceive.instance.mAllReqFriendInfoDic.ContainsKey(ullRoleID.ToString()))
            {
                UIMsgReceive.instance.mAllReqFriendInfoDic.Remove(ullRoleID.ToString());
            } 
            // Called last because the panel destroys this row's GameObject.
            mTarget.DestroyFriendApply(this,thisName);
        }

    }
