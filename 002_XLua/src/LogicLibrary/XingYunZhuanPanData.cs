/*
 * A view component for the XingYunZhuanPan UI that holds references to its labels, sprites,
 * effects and item lists and forwards its work to the logic object named
 * LogicLibrary.XingYunZhuanPanLogic. It creates that logic through HotInterface in Awake. It then
 * relays each Unity lifecycle callback and UI event as a MsgDispatch message named
 * XingYunZhuanPanLogic_ plus the event. Only Awake passes the component itself, so the logic can
 * reach these public fields.
 */
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    [Hotfix]
    public class XingYunZhuanPanData : CustomBehavior
    {
        public GameObject mHand;
        public GameObject mButtonEffect;
        public GameObject mMask;
        public UILabel mTimesLab;
        public UILabel mOneDiamondLab;
        public UISprite mOneDiamondIcon;
        public UILabel mTimesLeftLab;
        public UILabel mTimesRightLab;
        public UILabel mTenDiamondLab;
        public UISprite mTenDiamondIcon;
        public System.Collections.Generic.List<Transform> mItemParentList;
        public System.Collections.Generic.List<ParticleSystem> mParticleSystemList = new System.Collections.Generic.List<ParticleSystem>();
        public System.Collections.Generic.List<Transform> itemsParent;
        public System.Collections.Generic.List<UISprite> itemsFrame;
        public int iconId;
        public UILabel leftBtnLab;
        public UILabel rightBtnLab;
        public GameObject mMoveEffect;
        public UILabel mActivityTimeLab;
        public UIGrid mLogItemGrid;
        public TweenPosition mMoveEndEffect;
        public UILabel mLogPrefab;

        private void Awake()
        {
            // The logic object is created before the first message is sent, so the Awake message
            // finds its receiver.
            HotInterface.InitObject("LogicLibrary.XingYunZhuanPanLogic");
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_Awake", this);
        }
        public override void Init(object param)
        {
            // The boxed param must be an int: another boxed type throws InvalidCastException and
            // null throws NullReferenceException.
            iconId = (int)param;
        }

        private void Start()
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_Start");
        }

        private void OnDestroy()
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_OnDestroy");
        }

        void ClickButton(string times)
        {
            // The times string is forwarded unchanged; this method does no parsing or checking of
            // it.
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_ClickButton", times);
        }

        public void LabelEvent(GameObject go)
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_LabelEvent", go);
        }
        void Close()
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_Close");
        }

        public void TweenEvent()
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_TweenEvent");
        }

        public void Click()
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_Click");
        }

        public void HelpClick()
        {
            MsgDispatch.SendMsg("XingYunZhuanPanLogic_HelpClick");
        }
    }
}
