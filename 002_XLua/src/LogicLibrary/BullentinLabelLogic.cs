/*
 * Binds one BullentinLabel to link clicks. The first Awake message stores the label and sets
 * ClickLabel as its callback, and later Awake messages are ignored. OnDestroy removes both
 * listeners whichever label sent it.
 */
using System;

namespace LogicLibrary
{
    class BullentinLabelLogic
    {
        BullentinLabel mData;
        public BullentinLabelLogic()
        {
            AllaNor.MsgDispatch.AddListener("BullentinLabel_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("BullentinLabel_OnDestroy", OnDestroy);
        }
        void Awake(System.Object param)
        {
            if (null != mData)
            {
                return;
            }
            mData = (BullentinLabel)param;
            mData.LogicClickLabel = ClickLabel;
        }

        void OnDestroy(System.Object param)
        {
            AllaNor.MsgDispatch.RemoveListener("BullentinLabel_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("BullentinLabel_OnDestroy", OnDestroy);
        }
        void ClickLabel(System.Object param)
        {
            // Reads the link text under the last UI camera hit point; only a non-empty result goes
            // to ParseLinkText.
            string strValue = mData.mContent.GetUrlAtPosition(UICamera.lastHit.point);

            if (!string.IsNullOrEmpty(strValue))
            {
                XmlDataParse.mInstance.ParseLinkText(strValue);
            }
        }
    }
}
