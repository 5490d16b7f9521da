/*
 * Links a child auction tag view to its logic. The constructor subscribes Awake to an awake
 * message, and Awake stores the view data and installs InitData, ClickEvent and SetNum as its
 * callbacks. InitData must run before ClickEvent, because ClickEvent reads the dictionary that
 * InitData stores. InitData fills the tag's label, icon and quality visuals. SetNum reveals the
 * on-sale count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class AuctionTagChildItemLogic
    {
        private AuctionTagChildItemData mData;
        private Dictionary<string, object> mDataDic;

        public AuctionTagChildItemLogic()
        {
            MsgDispatch.AddListener("AuctionTagChildItemLogic_Awake", new Action<object>(Awake));
        }

        private void Awake(object param)
        {
            // Only the first awake message binds this instance; later ones return here once mData
            // is set.
            if (this.mData != null)
            {
                return;
            }
            mData = (AuctionTagChildItemData)param;
            mData.LogicInitData = new DataCallLogic(InitData);
            mData.LogicClickEvent = new DataCallLogic(ClickEvent);
            mData.LogicSetNum = new DataCallLogic(SetNum);
        }

        private void InitData(object param)
        {
            mDataDic = (Dictionary<string, object>)param;
            // The array layout is: [0] is the label text, [1] is the icon file name appended to
            // the good icon path, and [2] is an integer quality used for both the background
            // sprite and the effect.
            string[] strArr = (string[])mDataDic["strArr"];
            mData.mTagNameLab.text = strArr[0];
            UITextureManager.Instance.ClearTexture(mData.mIteTex);
            UITextureParam textureParam = new UITextureParam(mData.mIteTex.gameObject);
            textureParam.texturePath = AssetsManager.data_GoodIconPath + strArr[1];
            textureParam.texture = mData.mIteTex;
            UITextureManager.Instance.LoadTexture(textureParam);
            mData.mQuaBg.spriteName = EquipUtil.GetQualityBgSprName(strArr[2].AFToInt());
            EquipUtil.SetItemEffect(mData.mQualityAnim, strArr[2].AFToInt());
            // The on-sale count stays hidden until SetNum supplies a value.
            mData.mOnSaleNumLab.gameObject.SetActive(false);
        }

        private void ClickEvent(object param)
        {
            Dictionary<string, object> paramDic = new Dictionary<string, object>();
            // The single type is wrapped in an array so this message carries a "typeArr" entry,
            // the same key the parent tag's dictionary uses for this message.
            string[] typeArr = new string[1];
            typeArr[0] = (string)mDataDic["type"];
            paramDic.Add("typeArr", typeArr);
            if (mDataDic.ContainsKey("quality"))
            {
                paramDic.Add("quality", mDataDic["quality"]);
            }
            if (mDataDic.ContainsKey("phase"))
            {
                paramDic.Add("phase", mDataDic["phase"]);
            }
            MsgDispatch.SendMsg("AuctionBuyPanelLogic_TagItemClickEvent", paramDic);
        }

        private void SetNum(object param)
        {
            mData.mOnSaleNumLab.gameObject.SetActive(true);
            // Any object is shown through ToString, so the number 12 displays as "12".
            mData.mOnSaleNumLab.text = param.ToString();
        }
    }
}
