/*
 * A thin view shell for a friend's detail panel: it holds the UI references and passes each
 * lifecycle step and button press on as a named MsgDispatch message. Awake creates the logic
 * object from the type name "LogicLibrary.FriendAttributePanelLogic" through HotInterface. It then
 * sends the component itself as the Awake payload, which gives handlers these public fields. Every
 * other message carries either null or the caller's parameter.
 */
using UnityEngine;
using AllaNor;

    public class FriendAttributePanelData : MonoBehaviour
    {
        public GameObject mengban;
        public UISprite mBg;
        public UISprite mTouXiang;
        public UISprite mTouXiangBg;
        public UILabel mLevel;
        public UILabel mName;
        public UILabel mRelation;
        public UILabel mGongHuiName;
        public UILabel mMarryState;
        public UIGrid mButtons;
        //好友
        public UILabel mfriend;
        public UILabel mEnemy;
        public UILabel BlackList;

        public GameObject mQiuHun_Button;
        public GameObject mSongHua_Button;
        public GameObject mTiChu_Button;
        public GameObject mDoubleMount_Button;
        public UIGrid mButtonGrid;

        /// <summary>
        /// Holds the object made in Awake so it stays referenced for the panel's lifetime.
        /// </summary>
        private object typeObj;
        void Awake()
        {
            typeObj = HotInterface.InitObject("LogicLibrary.FriendAttributePanelLogic");
            MsgDispatch.SendMsg("FriendAttributePanelData_Awake", this);
        }

        void OnDestroy()
        {
            // Tells the logic side the panel is going away; the payload is null, unlike Awake's,
            // which carries this component.
            MsgDispatch.SendMsg("FriendAttributePanelData_OnDestroy", null);
        }
        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="param"></param>
        public void GetData(object param)
        {
            // The parameter is passed on unchanged; this class does not read it.
            MsgDispatch.SendMsg("FriendAttributePanelData_GetData", param);
        }
        /// <summary>
        /// 查看按钮
        /// </summary>
        public void ChaKan_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_ChaKan_Button", null);
        }
        /// <summary>
        /// 私聊按钮
        /// </summary>
        public void SiLiao_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_SiLiao_Button", null);
        }
        /// <summary>
        /// 组队按钮
        /// </summary>
        public void ZuDui_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_ZuDui_Button", null);
        }
        /// <summary>
        /// 添加好友按钮
        /// </summary>
        public void AddFriend_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_AddFriend_Button", null);
        }
        /// <summary>
        /// 从仇敌列表，删除按钮
        /// </summary>
        public void DeleteEnemy_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_DeleteEnemy_Button", null);
        }
        /// <summary>
        /// 加入黑名单按钮
        /// </summary>
        public void AddBlackList_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_AddBlackList_Button", null);
        }
        /// <summary>
        /// 求婚
        /// </summary>
        public void QiuHun_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_QiuHun_Button", null);
        }
        /// <summary>
        /// 送花
        /// </summary>
        public void SongHua_Button()
        {
            // The message name spells "Songhua" with a lowercase h, so listeners must use this
            // exact spelling.
            MsgDispatch.SendMsg("FriendAttributePanelData_Songhua_Button", null);
        }
        /// <summary>
        /// 踢出公会
        /// </summary>
        public void KickGuild_Button()
        {
            MsgDispatch.SendMsg("FriendAttributePanelData_KickGuild_Button", null);
        }
        /// <summary>
        /// 请求双人坐骑
        /// </summary>
        public void ReqDoubleMount_Button()
        {
            // Unlike the other buttons, this message name has no FriendAttributePanelData_ prefix.
            MsgDispatch.SendMsg("ReqDoubleMount_Button", null);
        }
        /// <summary>
        /// 关闭面板
        /// </summary>
        public void ClosePanel()
        {
            // Also sent without the prefix; nothing in this method closes the panel directly.
            MsgDispatch.SendMsg("ClosePanel", null);
        }
    }
