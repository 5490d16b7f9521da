/*
 * Drives a recall reward panel entirely through string-keyed MsgDispatch events instead of direct
 * calls. The first Awake binds this logic to one ReBackPanelData. Every later handler compares its
 * payload, or the "this" entry of a dictionary payload, against that bound panel and ignores
 * events meant for other panels. SetData fills the cost label and requests item icons. MianFei,
 * JinBi and ZhuanShi set mShowType to 1, 2 or 3, update the title and currency icon, and fill four
 * reward labels from one of three ZhaoHuiData records. QueDing reports the choice and hides the
 * panel, and OnDestroy unregisters the eight listeners the constructor added.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AutoPushFunction;
using AllaNor;

namespace LogicLibrary
{
    internal class ReBackPanelLogic
    {
        private ReBackPanelData DataClass;
        /// <summary>
        /// Starts at -1 so the first MianFei call is not skipped by its repeat check; QueDing sends
        /// mShowType * 10, so 2 becomes "20" and an unselected -1 becomes "-10".
        /// </summary>
        private int mShowType = -1;
        private Color SelectedButtonFont = new Color(1, 1, 1);
        /// <summary>
        /// RGB 145,152,168 divided by 255 because Unity's Color takes components in the 0 to 1
        /// range.
        /// </summary>
        private Color unSelectedButtonFont = new Color(145 / 255f, 152 / 255f, 168 / 255f);
        private string mNeed_gold = "";
        private int mNeed_diamond;

        private ZhaoHuiPanelData.ZhaoHuiData mZhaoHui40 = new ZhaoHuiPanelData.ZhaoHuiData();
        private ZhaoHuiPanelData.ZhaoHuiData mZhaoHui70 = new ZhaoHuiPanelData.ZhaoHuiData();
        private ZhaoHuiPanelData.ZhaoHuiData mZhaoHui100 = new ZhaoHuiPanelData.ZhaoHuiData();
        private int mResourceNum;

        public ReBackPanelLogic()
        {
            // Each handler receives whatever object the sender passes and stays registered until
            // OnDestroy arrives for the bound panel.
            MsgDispatch.AddListener("ReBackPanelData_Awake", Awake);
            MsgDispatch.AddListener("ReBackPanelData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("ReBackPanelData_Colse", Colse);
            MsgDispatch.AddListener("ReBackPanelData_SetData", SetData);
            MsgDispatch.AddListener("ReBackPanelData_MianFei", MianFei);
            MsgDispatch.AddListener("ReBackPanelData_JinBi", JinBi);
            MsgDispatch.AddListener("ReBackPanelData_ZhuanShi", ZhuanShi);
            MsgDispatch.AddListener("ReBackPanelData_QueDing", QueDing);

        }

        void Awake(object param)
        {
            // Only the first Awake binds; an Awake from a different panel falls through to the
            // next check and returns without touching any UI.
            if (DataClass == null)
            {
                DataClass = (ReBackPanelData)param;
            }
            if (DataClass != (ReBackPanelData)param)
                return;
            SetVietnamUI();
        }

        private void SetVietnamUI()
        {
            //越南语適配處理
            if (Global.IsVietnam())
            {
                //領取按鈕文本居中
                Transform lingquTrans = DataClass.transform.Find("Content/Datapanel/queding_buton/Label");
                //取消按鈕文本居中
                Transform quxiaoTrans = DataClass.transform.Find("Content/Datapanel/quxiao_button/Label");
                // Find returns null when the path is absent, so each label is adjusted only when
                // both its transform and its UILabel exist.
                if (lingquTrans != null)
                {
                    UILabel lqLabel = lingquTrans.GetComponent<UILabel>();
                    if (lqLabel != null)
                    {
                        // Centers the text in a fixed 104-pixel-wide label so longer button text
                        // is laid out around the middle.
                        lqLabel.alignment = NGUIText.Alignment.Center;
                        lqLabel.width = 104;
                    }
                }
                if (quxiaoTrans != null)
                {
                    UILabel qxLabel = quxiaoTrans.GetComponent<UILabel>();
                    if (qxLabel != null)
                    {
                        qxLabel.alignment = NGUIText.Alignment.Center;
                        qxLabel.width = 104;
                    }
                }
                
            }
        }

        void OnDestroy(object param)
        {
            // Only the bound panel's destroy removes the listeners; if Awake never ran, DataClass
            // is null and no non-null panel passes this check.
            if (DataClass != (ReBackPanelData)param)
                return;
            MsgDispatch.RemoveListener("ReBackPanelData_Awake", Awake);
            MsgDispatch.RemoveListener("ReBackPanelData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("ReBackPanelData_Colse", Colse);
            MsgDispatch.RemoveListener("ReBackPanelData_SetData", SetData);
            MsgDispatch.RemoveListener("ReBackPanelData_MianFei", MianFei);
            MsgDispatch.RemoveListener("ReBackPanelData_JinBi", JinBi);
            MsgDispatch.RemoveListener("ReBackPanelData_ZhuanShi", ZhuanShi);
            MsgDispatch.RemoveListener("ReBackPanelData_QueDing", QueDing);
        }

        public void QueDing(object param)
        {
            if (DataClass != (ReBackPanelData)param)
                return;
            // With mShowType 3 this sends "30", and Close then hides the panel and clears its
            // goods.
            Global.mInterClient.LuaMsg("activitywindow", 400, (mShowType * 10).ToString());
            Close();
        }

        private void SetData(object param)
        {
            // Expects a dictionary with "this" holding the panel and "msg" holding a
            // FindBackAward; any other shape makes the cast throw.
            Dictionary<string, object> table = (Dictionary<string, object>)param;
            if (DataClass != (ReBackPanelData)table["this"])
                return;
            Activitywindow.FindBackAward msg = (Activitywindow.FindBackAward)table["msg"];
            DataClass.need_label.text = msg.nNeedMoney.ToString();
            mNeed_gold = msg.nNeedMoney.ToString();
            // nCount is read with the same index as nItemId, so it must be at least as long or the
            // lookup throws.
            for (int i = 0; i < msg.nItemId.Count; i++)
            {
                UtilItemParam itemdata = new UtilItemParam();
                itemdata.mParent = DataClass.GoodsParent.transform;
                // Every item starts at local position (0,0); the Reposition call after the loop
                // lays them out.
                itemdata.mLocalPos = new Vector3(0, 0);
                itemdata.mTypeID = msg.nItemId[i];
                itemdata.mZipNum = (long)msg.nCount[i];
                MsgDispatch.SendMsg((int)MsgDef.MsgDef_Data.uiCreatPubItem, itemdata);
            }
            DataClass.GoodsParent.Reposition();
        }

        void CreateGood(IDictionary<string, long> mGoodDic)
        {
            // Destroy only takes effect at the end of the frame, so the layout is done in a
            // coroutine that first waits one frame.
            foreach (Transform child in DataClass.GoodsParent.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
            DataClass.StartCoroutine(GoodsParent_Reposition());
            foreach (var item in mGoodDic)
            {
                UtilItemParam param = new UtilItemParam();
                param.mParent = DataClass.GoodsParent.transform;
                // Dictionary keys are item type ids stored as strings.
                param.mTypeID = AFUtil.ParseInt(item.Key);
                // Counts up to 10000 get shortNum false; larger counts keep the parameter's
                // default.
                if (item.Value <= 10000)
                { param.shortNum = false; }
                param.mZipNum = item.Value;
                MsgDispatch.SendMsg((int)MsgDef.MsgDef_Data.uiCreatPubItem, param);
            }
        }

        IEnumerator GoodsParent_Reposition()
        {
            // Waits one frame so the destroyed children are gone and the new items exist before
            // the clip is reset and the goods repositioned.
            yield return null;
            DataClass.GoodsList.transform.localPosition = new Vector3(4, -124, 0);
            UIPanel panel = DataClass.GoodsList.GetComponent<UIPanel>();
            panel.clipOffset = new Vector2(0, 0);
            // Resets the scroll view to a 349.9 by 129.2 clip region centred at its origin, with
            // zero clip offset.
            panel.baseClipRegion = new Vector4(0f, 0f, 349.9f, 129.2f);
            DataClass.GoodsParent.Reposition();
        }

        private void ShowData(int id, long num)
        {

            // Each call fills the next of four slots (indexes 0 to 3); once the counter passes 4,
            // further calls do nothing.
            mResourceNum++;
            if (mResourceNum > 4)
            {
                return;
            }
            // Counts above 10000 are shown in units of ten thousand with integer division plus a
            // suffix tip, so 25000 shows as 2 with the suffix; exactly 10000 prints as "10000".
            if (num > 10000)
            {
                DataClass.reBackDataList[mResourceNum - 1].text = (num / 10000) + Global.GetTip("S_H_10529");
            }
            else
            {
                DataClass.reBackDataList[mResourceNum - 1].text = (num).ToString();
            }
            DataClass.mIconList[mResourceNum - 1].spriteName = id.ToString();
            DataClass.mIconList[mResourceNum - 1].MakePixelPerfect();
            GameObjectExpand.AFShow(DataClass.mResourceList[mResourceNum - 1]);
        }

        void HideData()
        {
            foreach (GameObject item in DataClass.mResourceList)
            {
                GameObjectExpand.AFHide(item);
            }
        }


        /// <summary>
        /// Parameterless variant used as the popup background callback and by QueDing; unlike Colse
        /// it performs no ownership check.
        /// </summary>
        void Close()
        {
            GameObjectExpand.AFHide(DataClass.gameObject);
            foreach (Transform child in DataClass.GoodsParent.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
        }

        void Colse(object param)
        {
            if (DataClass != (ReBackPanelData)param)
                return;
            GameObjectExpand.AFHide(DataClass.gameObject);
            foreach (Transform child in DataClass.GoodsParent.transform)
            {
                GameObject.Destroy(child.gameObject);
            }

        }

        public void MianFei(object param)
        {
            if (DataClass != (ReBackPanelData)param)
                return;
            // A repeated free selection returns here, so the title and labels are not redrawn and
            // the server message is not resent.
            if (mShowType == 1)//免费
            {
                return;
            }
            mShowType = 1;
            ChangeButton();
            ChangeFont();
            DataClass.title.text = Global.GetTip("TIP_REBACK_TITLE_TIPS1");
            // The free option hides the whole container holding the currency icon, while JinBi and
            // ZhuanShi show it again.
            GameObjectExpand.AFHide(DataClass.icon.gameObject.transform.parent.gameObject);
            SetReBackData(mZhaoHui40);
            Global.mInterClient.LuaMsg("activitywindow", 400, mShowType.ToString());
        }

        public void JinBi(object param)
        {
            Dictionary<string, object> table = (Dictionary<string, object>)param;
            if (DataClass != (ReBackPanelData)table["this"])
                return;
            // Here "msg" is a cost string that is formatted into the title tip.
            string need = (string)table["msg"];
            // Builds a shielded 516 by 378 popup background parented to the panel, with Close as
            // its callback, so dismissing it hides the panel.
            PubBgPrefabParam pubBgParam = PubBgPrefabView.BuildPubBgPrefabParam(
               Global.GetTip("R_B_P_L_10971"),
               DataClass.gameObject.transform,
               Close,
               PubBgPrefabType.BgType1,
               516,
               378
                );

            pubBgParam.ShowBgShield = true;
            MsgDispatch.SendMsg((int)MsgDef.MsgDef_Data.uiCreatPubBgPrefab, pubBgParam, true);
            // Unlike MianFei there is no repeat check, so each call rebuilds the background and
            // resends the message.
            mShowType = 2;
            ChangeButton();
            ChangeFont();
            DataClass.title.text = Global.GetTip("TIP_REBACK_TITLE_TIPS2", need);
            GameObjectExpand.AFShow(DataClass.icon.gameObject.transform.parent.gameObject);
            DataClass.icon.spriteName = "19011";
            // MakePixelPerfect resizes the sprite to the native size of the newly assigned sprite.
            DataClass.icon.MakePixelPerfect();
            SetReBackData(mZhaoHui70);
            Global.mInterClient.LuaMsg("activitywindow", 400, mShowType.ToString());
        }

        public void ZhuanShi(object param)
        {
            Dictionary<string, object> table = (Dictionary<string, object>)param;
            if (DataClass != (ReBackPanelData)table["this"])
                return;
            string need = (string)table["msg"];
            PubBgPrefabParam pubBgParam = PubBgPrefabView.BuildPubBgPrefabParam(
               Global.GetTip("R_B_P_L_10972"),
               DataClass.gameObject.transform,
               Close,
               PubBgPrefabType.BgType1,
               516,
               378
                );

            pubBgParam.ShowBgShield = true;
            MsgDispatch.SendMsg((int)MsgDef.MsgDef_Data.uiCreatPubBgPrefab, pubBgParam, true);

            mShowType = 3;
            ChangeButton();
            ChangeFont();
            DataClass.title.text = Global.GetTip("TIP_REBACK_TITLE_TIPS3", need);
            GameObjectExpand.AFShow(DataClass.icon.gameObject.transform.parent.gameObject);
            DataClass.icon.spriteName = "19008";
            DataClass.icon.MakePixelPerfect();
            SetReBackData(mZhaoHui100);
            Global.mInterClient.LuaMsg("activitywindow", 400, mShowType.ToString());
        }

        void SetReBackData(ZhaoHuiPanelData.ZhaoHuiData zhaohui)
        {
            // Writes fixed indexes 0 to 3, so reBackDataList needs at least four labels.
            DataClass.reBackDataList[0].text = zhaohui.mReback_YongWu.ToString();
            DataClass.reBackDataList[1].text = zhaohui.mReback_RongYu.ToString();
            DataClass.reBackDataList[2].text = zhaohui.mReback_Exp.ToString();
            DataClass.reBackDataList[3].text = zhaohui.mReback_Gold.ToString();
        }

        void ChangeFont()
        {
        }

        void ChangeButton()
        {
        }
    }
}
