/*
 * Drives a spinning-pointer reward panel through messages. UI events arrive through MsgDispatch,
 * requests go to the server-side Lua handler named by LUA_NAME, and replies for window 85 come
 * back through CommonLuaMsg. Awake stores the view, asks for panel info and resets the pointer,
 * and the panel-info reply fills Info and redraws through InitPanel unless a spin is running. A
 * click sends the begin request, and its reply picks the sector and starts AnimStage, whose tween
 * ends in EndStage and then Stop3S, which restores the pointer and redraws. IsCJ and choujiang_END
 * are shared flags that keep replies from redrawing or restarting the spin mid-spin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cornucopia;
using DG.Tweening;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class JbpPanelLogic
    {
        private const string LUA_NAME = "Cornucopia";

        private const int LUA_WINDOW_ID = 85;

        private const int MSG_GET_PANEL_INFO = 100;

        private const int MSG_BEGIN_NEW = 200;

        private const int TALK_GET_PANEL_INFO = 1;

        private const int TALK_BEGIN_NEW = 2;

        private const int TALK_GET_RECORD = 3;

        private const int MSG_S2C_LUA_MESSAGE = 219;

        private const int GLOBAL_UPDATE_JEWEL_INFO = 175;

        private JbppanelData Data;

        private mainPanel Info;

        /// <summary>
        /// Final pointer angle in degrees for each result id, indexed by resultnId - 1, so ids 1 to
        /// 8 are the valid ones; for example id 1 ends at 225 and id 6 at 0.
        /// </summary>
        private readonly List<int> itemsRat = new List<int>
        {
            225,
            180,
            135,
            90,
            45,
            0,
            315,
            270
        };

        /// <summary>
        /// Result id from the last begin reply; AnimStage indexes itemsRat with it, so it has to
        /// lie in 1..8.
        /// </summary>
        private int resultnId = 1;

        /// <summary>
        /// True while no spin is running; a begin reply starts AnimStage only when this is true,
        /// and EndStage sets it back.
        /// </summary>
        private bool choujiang_END;

        /// <summary>
        /// Full turns made before landing on the target angle; together with stageDuration it sets
        /// how long and how fast the spin is.
        /// </summary>
        private int stageLoopCount = 10;

        private float stageDuration = 5.0f;

        /// <summary>
        /// When false, panel-info replies still update Info and the money label but skip InitPanel;
        /// Stop3S sets it true and redraws with the latest Info.
        /// </summary>
        private bool IsCJ;

        /// <summary>
        /// Set by the LoadEffectDone callback after LoadBtnEffect; InitPanel shows or hides it by
        /// button state.
        /// </summary>
        private GameObject effectGo;

        /// <summary>
        /// Listeners are added here, at construction, and OnDestroy removes the same seven pairs,
        /// so the two lists must stay in step.
        /// </summary>
        public JbpPanelLogic()
        {
            MsgDispatch.AddListener("Jbp_Awake", Awake);
            MsgDispatch.AddListener("Jbp_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("Jbp_Cq_BtnClick", Btn_Click);
            MsgDispatch.AddListener("Jbp_Close_Click", Close_Click);
            MsgDispatch.AddListener("Jbp_help", Help_Click);
            MsgDispatch.AddListener(MSG_S2C_LUA_MESSAGE, CommonLuaMsg);
            MsgDispatch.AddListener(GLOBAL_UPDATE_JEWEL_INFO, GameMoneyChange);
        }

        private void Awake(object param)
        {
            Data = (JbppanelData) param;
            LoadBtnEffect();
            SendMsg(MSG_GET_PANEL_INFO);
            choujiang_END = true;
            IsCJ = true;
            // The same angle that Stop3S restores after each spin.
            Data.zhizhen_tex.transform.localEulerAngles =new Vector3(0.0f,0.0f,269.0f); 
            GameObjectExpand.AFHide(Data.kuang_go);
        }
        private void SendMsg(int msgid)
        {
            // Every request carries an empty payload; the message id alone selects the server
            // action.
            Global.mInterClient.LuaMsg(LUA_NAME, msgid, "");
        }

        private void Btn_Click(object param)
        {
            // Blocks InitPanel for panel-info replies until Stop3S finishes the spin.
            IsCJ = false;
            SendMsg(MSG_BEGIN_NEW);
            var btnactivestate = Info.nButtonState;
            Debug.Log(btnactivestate.ToString()+"<<<<<<<<<<<<<<<<<"); 
            // Reads the button state from the last panel-info reply, not from the begin request
            // just sent.
            if ( Info.nButtonState == 1)
            {
               GameObjectExpand.AFShow(Data.kuang_go);  
               
            }
        }

        public void Close_C()
        {
            Close_Click(null);
        }

        private void Close_Click(object param) //关闭按钮点击事件
        {
            UIManager.GetInstance().Close("jbppanel");
        }

        private void GameMoneyChange(object param)
        {
            Data.moneyZ_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond);
        }

        private void CommonLuaMsg(object param) //服务器消息事件
        {
            if (param == null)
            {
                return;
            }

            // Expects a Dictionary<object, object> with boxed ints under windowid and talkid and a
            // Stream under msg; the casts throw if the shapes differ.
            var data = (Dictionary<object, object>) param;

            var windowId = (int) data["windowid"];
            var talkId = (int) data["talkid"];

            // Replies for other windows share this message id and are ignored here.
            if (windowId == LUA_WINDOW_ID)
            {
                var stream = (System.IO.Stream) data["msg"];
                switch (talkId)
                {
                    case TALK_GET_PANEL_INFO: //获取主面板
                        Info = Global.ProtoDeserialize<mainPanel>(stream);
                        Data.moneyZ_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamond);
                        // During a spin only the data and money label change; the redraw waits for
                        // Stop3S.
                        if (!IsCJ)
                        {
                            break;
                        }

                        InitPanel();

                        break;
                    case TALK_BEGIN_NEW: //开始抽奖

                        var nid = Global.ProtoDeserialize<Result>(stream);
                        // Stored even while a spin is running; in that case no new spin starts and
                        // the value waits for the next one.
                        resultnId = nid.nId;

                        if (!choujiang_END)
                        {
                            break;
                        }

                        AnimStage();

                        choujiang_END = false;

                        break;
                    case TALK_GET_RECORD: //获取记录
                        var recodepanel = Global.ProtoDeserialize<RecodePanel>(stream);


                        NGUITools.DestroyChildren(Data.grid_grid.transform); //清空表格内容
                        for (var i = 0; i < recodepanel.listRecode.Count; i++)
                        {
                            // One row per record, cloned from the record_item template, reparented
                            // to the grid with unit scale and then shown.
                            var item = UnityEngine.Object.Instantiate(Data.record_item);
                            item.transform.parent = Data.grid_grid.transform;
                            item.transform.localScale = Vector3.one;
                            item.GetComponent<UILabel>().text = recodepanel.listRecode[i].strDisInfo;
                            GameObjectExpand.AFShow(item);
                        }

                        // Tells the NGUI grid to lay out the new rows on its next update.
                        Data.grid_grid.repositionNow = true;

                        break;
                }
            }
        }

        private void AnimStage()
        {
            float ree = 0;
            // Example: resultnId 3 gives itemsRat[2] = 135, so pointP.z = -(360 * 10 - 135) =
            // -3465, ten turns less 135 degrees.
            ree = itemsRat[resultnId - 1]; //最终奖励
            // The collider stays off until Stop3S turns it back on, blocking clicks during the
            // spin and the pause after it.
            Data.cq_Btn_btn.GetComponent<BoxCollider>().enabled = false;
            var pointP = new Vector3(0, 0, -(360 * stageLoopCount - ree));
            // FastBeyond360 makes the tween turn through the whole angle instead of the shortest
            // path, OutSine slows it near the end, and EndStage runs on completion.
            Data.zhizhen_tex.transform.DOLocalRotate(pointP, stageDuration, RotateMode.FastBeyond360)
                .SetEase(Ease.OutSine).OnComplete(EndStage);
        }

        private void EndStage()
        {
            // A new spin may start from here, but the button stays disabled for three more
            // seconds.
            choujiang_END = true;
            Data.StartCoroutine(Stop3S());
        }

        /// <summary>
        /// Holds the result for three seconds, then resets the pointer, hides kuang_go, redraws
        /// with the latest Info and re-enables the button.
        /// </summary>
        private IEnumerator Stop3S()
        {
            yield return new WaitForSeconds(3.0f);
            Data.zhizhen_tex.transform.localEulerAngles = new Vector3(0, 0, 269f);
            GameObjectExpand.AFHide(Data.kuang_go);
            IsCJ = true;
            InitPanel();
            Data.cq_Btn_btn.GetComponent<BoxCollider>().enabled = true;
        }

        private void InitPanel()
        {
            // Skips when no panel-info reply has arrived yet.
            if (Info == null)
            {
                return;
            }

            // State 1 shows the effect and red dot and removes the grey; any other value greys the
            // button and hides both.
            if (Info.nButtonState == 1)
            {
                GameObjectExpand.AFShow(effectGo);
                Global.SetGreyRecursively(Data.cq_Btn_btn.gameObject, false);
                GameObjectExpand.AFShow(Data.redpoint_spr.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(effectGo);
                Global.SetGreyRecursively(Data.cq_Btn_btn.gameObject, true);
                GameObjectExpand.AFHide(Data.redpoint_spr.gameObject);
            }
            
            
            Data.needTip_lbl.text = Global.GetTip("TIP_JBPPANEL_TIPS", Info.nNeedMoney);
            Data.addup_lbl.text = Info.nCurMoney.ToString();

            ShowTime(Info.nCountDown);

            // Writes one award label per listTimes entry, so BSList needs at least that many
            // labels.
            for (int i = 0; i < Info.listTimes.Count; i++)
            {
                Data.BSList[i].text = Info.listTimes[i].nAward.ToString();
            }
        }

        /// <summary>
        /// Shows only whole days and leftover hours, dropping minutes and seconds. Example: 200000
        /// seconds gives 2 days (172800) and 27200 / 3600 = 7 hours; a zero part becomes an empty
        /// string.
        /// </summary>
        private void ShowTime(int mCountDownTime)
        {
            var dayText = "";
            var houseText = "";
            var dayCount = mCountDownTime / 86400;
            var vual = (mCountDownTime - dayCount * 86400) / 3600;

            if (dayCount > 0)
            {
                dayText = dayCount + (string) Global.GetTip("p_10161");
            }

            if (vual > 0)
            {
                houseText = vual + (string) Global.GetTip("P_S_10283");
            }

            Data.lefttime_lbl.text = Global.GetTip("J_P_L_10938", dayText, houseText);
        }

        /// <summary>
        /// Removes exactly the listeners added in the constructor, so this instance receives no
        /// further panel events.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("Jbp_Awake", Awake);
            MsgDispatch.RemoveListener("Jbp_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("Jbp_Cq_BtnClick", Btn_Click);
            MsgDispatch.RemoveListener("Jbp_Close_Click", Close_Click);
            MsgDispatch.RemoveListener("Jbp_help", Help_Click);
            MsgDispatch.RemoveListener(MSG_S2C_LUA_MESSAGE, CommonLuaMsg);
            MsgDispatch.RemoveListener(GLOBAL_UPDATE_JEWEL_INFO, GameMoneyChange);
        }

        #region 帮助

        private void Help_Click(object param)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", 10001, true);
        }

        #endregion

        #region 加载特效

        /// <summary>
        /// Loads the button effect under btnEffectP and hands the created object to LoadEffectDone.
        /// </summary>
        private void LoadBtnEffect()
        {
            var effParam = new UIEffectParam();
            effParam.uiCenterSprite = Data.btnEffectP.GetComponent<UISprite>();
            effParam.effectName = "effect_firstrechargebtn";
            effParam.parentTf = Data.btnEffectP.transform;
            effParam.loadDoneAction = LoadEffectDone;
            UIEffectManager.Instance.LoadUIEffect(effParam, GarteRel.StaticData.SourceLoderType.EFECT);
        }

        private void LoadEffectDone(GameObject go)
        {
            effectGo= go;
        }

        #endregion
    }
}
