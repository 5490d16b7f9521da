/*
 * Runs a rebate gift-pack panel. On Awake it stores the panel data, requests pack info from the
 * Lua side "tehui" with message 100, loads the button effect and takes two pooled 3D model views.
 * Replies on dispatch 219 for window 60, talk 1, are deserialized into TeHuiInfo, kept in msgInfo
 * and rendered by Init. The claim button either starts payment for product 401 or sends message
 * 200, depending on the last reply's button state. Dispatch 222 closes the panel when system 10001
 * is not open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using LogicLibrary;
using UnityEngine;
using LitJson;
using static GarteRel.StaticData;
using tehui;


namespace LogicLibrary
{
    [XLua.Hotfix]
    public class FanLiLogic
    {
        private int CountDownTime;
        private int NeedMoney;
        private int nID;
        /// <summary>
        /// System id checked in cNotifyWindowIcon to decide whether the panel may stay open.
        /// </summary>
        private int mID = 10001;
        private FanLiData Data;
        /// <summary>
        /// The latest reply; LQ_Click does nothing until one has arrived.
        /// </summary>
        private TeHuiInfo msgInfo;
        /// <summary>
        /// Cleared after the first Init, so the models, power widgets and effects load once, even
        /// if later replies carry other item ids.
        /// </summary>
        private bool isfirstload = true;
        private UI3DModel ui3DModel;
        private UI3DModel ui3DModel2;
        /// <summary>
        /// Item ids taken from the first and second pack entries when those are nonzero; they
        /// choose which models and power values are shown.
        /// </summary>
        private int leftID;
        private int rightID;

        /// <summary>
        /// Power widgets are created lazily on first use and reused afterwards.
        /// </summary>
        private PubPowerData left;
        private PubPowerData right;
        public FanLiLogic()
        {
            MsgDispatch.AddListener("FanLi_Awake", Awake);
            MsgDispatch.AddListener("FanLi_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("FanLi_LQ_Click", LQ_Click);
            MsgDispatch.AddListener("FanLi_Close_Click", Close_Click);
            MsgDispatch.AddListener(222, cNotifyWindowIcon);
            MsgDispatch.AddListener(219, CommonLuaMsg);
        }
        void Awake(object param)
        {
            // The cast panel data is needed by every other handler, which return early while it is
            // unset.
            Data = (FanLiData)param;
            SendMsg(100);
            LoadBtnEffect();
            ui3DModel = UI3DModelMgr.Pool(Data.creatLeft.gameObject);
            ui3DModel.SetRotateStatus(false);
            ui3DModel2 = UI3DModelMgr.Pool(Data.creatRight.gameObject);
            ui3DModel2.SetRotateStatus(false);

            Data.crost.text = "";
        }
        void OnDestroy(object param)
        {
            AfWindowCacheMgr.GetInstance().ClearCache();
            MsgDispatch.RemoveListener("FanLi_Awake", Awake);
            MsgDispatch.RemoveListener("FanLi_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("FanLi_LQ_Click", LQ_Click);
            MsgDispatch.RemoveListener("FanLi_Close_Click", Close_Click);
            MsgDispatch.RemoveListener(222, cNotifyWindowIcon);
            MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }

        /// <summary>
        /// 响应图标显示消息
        /// </summary>
        /// <param name="param"></param>
        private void cNotifyWindowIcon(object param)
        {
            //刷新Icon图标显示
            try
            {
                // When the check for "10001" fails, the panel closes itself; an exception is
                // swallowed and leaves the panel open.
                if (!SystemOpenUtil.CheckUIDOpen(mID.ToString()))
                {
                    Close();
                }
            }
            catch
            { }

        }

        void SendMsg(int msgid)
        {
            Global.mInterClient.LuaMsg("tehui", msgid, "");
        }

        void CommonLuaMsg(object param)
        {
            if (!Data)
            {
                return;
            }
            var temptable = (Dictionary<object, object>)param;
            int windowid = (int)temptable["windowid"];
            int talkid = (int)temptable["talkid"];
            // Only talk 1 for window 60 is handled; other talk ids and windows are ignored.
            if (windowid == 60 && talkid == 1) //当前窗口为FanLi
            {
                try
                {
                    System.IO.Stream readData = (System.IO.Stream)temptable["msg"];
                    // A null stream leaves msgInfo and the display unchanged.
                    if (readData == null)
                    {
                        return;
                    }
                    TeHuiInfo info = Global.ProtoDeserialize<TeHuiInfo>(readData);
                    msgInfo = info;
                    Init(info);
                }
                catch (Exception)
                {
                }
            }
        }

        void ShowModelLeft()
        {
            itemdefDB itemData = JsonDB.Get_itemdefDB(leftID);
            if (ui3DModel != null)
            {
                PlayerSculptParam playerSP = new PlayerSculptParam();
                playerSP.instanceID = itemData._avatar_id;
                playerSP.systemUId = 3018;
                playerSP.centerSprite = Data.creatLeft.GetComponent<UISprite>();
                playerSP.scale = 0.45f;
                ui3DModel.LoadOtherModel(playerSP);
            }

            // Created only once; later calls just update the power value.
            if (left == null)
            {
                left = Global.AddWidget<PubPowerData>(Data.leftPower, Data.pubPower);
            }
            left.SetPower(itemData._combat_effectiveness, false);

            UIEffectParam ep1 = new UIEffectParam();
            ep1.effectName = "shenwulibao_effect";
            ep1.parentTf = Data.L_EffectParent;
            ep1.loadDoneAction = (go) =>
            {
                // The loaded effect's root is scaled to 2.4 on every axis.
                go.transform.localScale = Vector3.one * 2.4f;
            };
            UIEffectManager.Instance.LoadUIEffect(ep1, GarteRel.StaticData.SourceLoderType.EFECT);
        }

        void ShowModelRight()
        {
            itemdefDB itemData = JsonDB.Get_itemdefDB(rightID);
            if (ui3DModel2 != null)
            {
                PlayerSculptParam playerSP = new PlayerSculptParam();
                playerSP.instanceID = itemData._avatar_id;
                playerSP.systemUId = 3018;
                // Centred on the right sprite.
                playerSP.centerSprite = Data.creatRight.GetComponent<UISprite>();
                playerSP.scale = 0.45f;
                ui3DModel2.LoadOtherModel(playerSP);
            }

            if (right == null)
            {
                right = Global.AddWidget<PubPowerData>(Data.rightPower, Data.pubPower);
            }
            right.SetPower(itemData._combat_effectiveness, false);

            UIEffectParam ep1 = new UIEffectParam();
            ep1.uiCenterSprite = Data.R_EffectParent.GetComponent<UISprite>();
            ep1.effectName = "shenwulibao_effect";
            ep1.parentTf = Data.R_EffectParent;
            ep1.loadDoneAction = (go) =>
            {
                go.transform.localScale = Vector3.one * 2.4f;
            };
            UIEffectManager.Instance.LoadUIEffect(ep1, GarteRel.StaticData.SourceLoderType.EFECT);
        }

        void Init(TeHuiInfo info)
        {
            nID = info.nID;
            // Old icons are destroyed first, so repeated replies replace the grid instead of
            // stacking.
            NGUITools.DestroyChildren(Data.ItemsGrid.transform);
            for (int i = 0; i < info.listLiBaoInfo.Count; i++)
            {
                UtilItemParam para = new UtilItemParam();
                para.mParent = Data.ItemsGrid.transform;
                para.mLocalScale = Vector3.one;
                para.mLocalPos = Vector3.zero;
                para.mTypeID = info.listLiBaoInfo[i].nItem;
                para.mZipNum = info.listLiBaoInfo[i].nNum;
                para.ShowTag = false;
                // Only the first two entries can set model ids. Example: items [A, B, C] give
                // leftID = A and rightID = B, while C appears only as an icon.
                if (i == 0 && info.listLiBaoInfo[i].nItem != 0)
                {
                    leftID = info.listLiBaoInfo[i].nItem;
                }
                else if (i == 1 && info.listLiBaoInfo[i].nItem != 0)
                {
                    rightID = info.listLiBaoInfo[i].nItem;
                }
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, para, true);
                // Repositioned after each icon, and again one frame later through WaitReposition.
                Reposition();
            }
            // State 0 matches the payment branch of LQ_Click and state 1 the message-200 branch;
            // any other value leaves the text unchanged.
            if (info.nButtonState == 0)
            {
                Data.btn_text.text = Global.GetTip("F_L_L_10686");

            }
            else if (info.nButtonState == 1)
            {
                Data.btn_text.text = Global.GetTip("F_L_L_10687");
            }
            Data.StartCoroutine(WaitReposition());

            if (isfirstload)
            {
                ShowModelLeft();
                ShowModelRight();
                Data.creatLeft.AFSetScaleXY(0.9f, 0.9f);
                Data.creatRight.AFSetScaleXY(0.8f, 0.8f);
                isfirstload = false;
            }
            // The price comes from tehui_libaoDB by pack id; if there is no row, the text keeps
            // its previous value, which starts empty from Awake.
            tehui_libaoDB tempData = JsonDB.Get_tehui_libaoDB(info.nID);
            if (tempData != null)
            {
                Data.crost.text = GameSdkManager._instance.GetAmountShow(tempData._rmb);
            }

        }
        IEnumerator WaitReposition()
        {
            // Yielding a plain value makes Unity resume the coroutine on the next frame.
            yield return 1;
            Reposition();
        }
        void Reposition()
        {
            try
            {
                // Cell size is reset before every layout so the grid always uses 90 by 85 spacing.
                Data.ItemsGrid.cellWidth = 90;
                Data.ItemsGrid.cellHeight = 85;
                Data.ItemsGrid.Reposition();
            }
            catch
            { }
        }

        void LQ_Click(object param)
        {
            ButtonSound();
            if (!Data)
            {
                return;
            }

            if (msgInfo != null)
            {
                if (msgInfo.nButtonState == 0)
                {
                    // Payment starts only for a positive product id; GetRechargeType always
                    // returns 401.
                    int productID = GetRechargeType();

                    if (productID > 0)
                    {
                        GameSdkManager._instance.SDK_Pay(productID, "");
                    }
                }
                else if (msgInfo.nButtonState == 1)
                {
                    SendMsg(200);
                }
            }

        }

        int GetRechargeType()
        {
            return 401;
        }

        void Close_Click(object param)
        {
            if (!Data)
            {
                return;
            }

            ButtonSound();
            Close();
        }

        void Close()
        {
            // The panel is closed by its registered name; OnDestroy then clears the window cache
            // and removes the handlers.
            UIManager.GetInstance().Close("bbflpanel");
        }
        void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        /// <summary>
        /// 加载按钮特效
        /// </summary>
        void LoadBtnEffect()
        {
            UIEffectParam ep = new UIEffectParam();
            ep.uiCenterSprite = Data.btnEffectParent.GetComponent<UISprite>();
            ep.effectName = "effect_firstrechargebtn";
            ep.parentTf = Data.btnEffectParent;
            ep.loadDoneAction = (go) =>
            {
                // GetComponentsInChildren includes the root, so every part, the root too, is
                // stretched 1.55 wide and 1.2 high, e.g. (1, 1) becomes (1.55, 1.2), and then only
                // the root is reset to one.
                Transform[] parts = go.GetComponentsInChildren<Transform>();
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i].AFSetScaleXY(parts[i].localScale.x * 1.55f, parts[i].localScale.y * 1.2f);
                }
                go.transform.localScale = Vector3.one;
            };
            UIEffectManager.Instance.LoadUIEffect(ep, SourceLoderType.EFECT);
        }
    }
}
