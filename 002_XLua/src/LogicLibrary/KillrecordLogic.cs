/*
 * Fills a two-tab kill record panel from server replies. Awake binds the first KillrecordPanelData
 * and assigns its logic callbacks. LogicStart shows the shared background, highlights the first
 * tab and requests type 2 records. Replies arrive through numeric listener 219 and are filtered by
 * window and talk id. Each record adds one item, to grid_grid for type 2 or to grid2_grid for type
 * 1. The second tab requests type 1 only the first time it opens, and LogicOnDestroy removes both
 * listeners.
 */
using Misc;
using System.Collections.Generic;
using AllaNor;
using XLua;

namespace LogicLibrary
{
    [Hotfix]
    public class KillrecordLogic
    {
        public const string KillRecordMsg = "KillRecordMsg";
        /// <summary>
        /// True while the first tab (grid_grid) is selected. Each click handler returns early if
        /// its own tab is already active.
        /// </summary>
        bool IsCrBtn = true;
        public KillrecordPanelData data;

        public KillrecordLogic()
        {
            AllaNor.MsgDispatch.AddListener("KillrecordPanelData_Awake", Awake);
            AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
        }

        void LogicOnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("KillrecordPanelData_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
        }
        /// <summary>
        /// Later Awake events keep the first bound data but assign the callbacks to it again.
        /// </summary>
        void Awake(object param)
        {
            if (data == null)
            {
                data = (KillrecordPanelData)param;
            }
            data.LogicChourenClick = LogicChourenClick;
            data.LogicJishaClick = LogicJishaClick;
            data.LogicOnDestroy = LogicChourenClick;
            data.LogicStart = LogicStart;
            data.LogicOnClose = LogicOnClose;
            data.LogicOnDestroy = LogicOnDestroy;
        }

        private void CommonLuaMsg(object param)
        {
            // The casts throw if a key is missing or holds another type. Only window 2009 with a
            // non-null stream is handled, and any talkid other than 2 is ignored.
            var dic = (Dictionary<object, object>)param;
            int windowid = (int)dic["windowid"];
            int talkid = (int)dic["talkid"];
            System.IO.Stream msg = (System.IO.Stream)dic["msg"];
            if (windowid != 2009 || msg == null)
                return;

            if (talkid == 2)
            {
                var info = Global.ProtoDeserialize<Misc.Msg_S_C_Player_Kill_Record>(msg);
                if (info.nType == 2)
                {
                    for (int i = 0; i < info.dataList.Count; i++)
                    {
                        // Items are appended without clearing the grid, and the loop index is
                        // passed to Init. Reposition then lays out the added items.
                        Global.AddWidget<KillRecordItemData>(data.grid_grid.transform, data.ItemPrefab.gameObject).Init(info.nLocalServerID, info.dataList[i], i);
                    }
                    data.grid_grid.Reposition();
                }
                else if (info.nType == 1)
                {
                    for (int i = 0; i < info.dataList.Count; i++)
                    {
                        Global.AddWidget<KillRecordItemData>(data.grid2_grid.transform, data.ItemPrefab.gameObject).Init(info.nLocalServerID, info.dataList[i], i);
                    }
                    data.grid2_grid.Reposition();
                }
            }
        }


        void LogicStart(object param)
        {
            // Close is handed to the background param, so closing through the background reaches
            // the same UIManager call as LogicOnClose.
            PubBgPrefabParam pubParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("K_L_10811"), data.bgParent_tf, Close, PubBgPrefabType.BgType1,755,492);
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubParam, true);

            // Matches the starting IsCrBtn value of true, so the first tab appears selected and
            // its type 2 data is requested immediately.
            ChangeBtnState(true);
            SendKillMsg(2);
        }

        void LogicChourenClick(object param)
        {
            if (IsCrBtn == true) return;
            data.namebanner_lbl.text = Global.GetTip("K_P_3");
            IsCrBtn = true;
            ChangeBtnState(IsCrBtn);
            GameObjectExpand.AFShow(data.grid_grid.gameObject);
            GameObjectExpand.AFHide(data.grid2_grid.gameObject);
            data.grid_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
        void LogicJishaClick(object param)
        {
            if (IsCrBtn == false) return;
            // isreq prevents a second type 1 request on later switches. The second grid keeps the
            // items it received the first time.
            if (!isreq)
            {
                SendKillMsg(1);
                isreq = true;
            }
            data.namebanner_lbl.text = Global.GetTip("K_L_10813");
            IsCrBtn = false;
            ChangeBtnState(IsCrBtn);
            GameObjectExpand.AFShow(data.grid2_grid.gameObject);
            GameObjectExpand.AFHide(data.grid_grid.gameObject);
            data.grid_grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }

        public void SendKillMsg(int type)
        {
            // CommonLuaMsg routes each reply by its nType, the same value that is set here.
            Msg_C_S_Player_Kill_Record req = new Msg_C_S_Player_Kill_Record();
            req.nType = type;
            Global.SendLuaMsg("misc", 100, req);
        }
        /// <summary>
        /// Becomes true on the first switch to the second tab, and nothing in this class resets it.
        /// </summary>
        bool isreq = false;
        void ChangeBtnState(bool _IsCrBtn)
        {
            // The two sprite names and label colours swap between the buttons, marking the
            // selected one.
            if (_IsCrBtn)
            {
                data.crbg_spr.spriteName = "btn_dalanse4";
                data.jsbg_spr.spriteName = "btn_dalanse5";
                data.crl_lbl.color = data.selectLabColor;
                data.jsbg_lbl.color = data.unSelectLabColor;
            }
            else
            {
                data.crbg_spr.spriteName = "btn_dalanse5";
                data.jsbg_spr.spriteName = "btn_dalanse4";
                data.crl_lbl.color = data.unSelectLabColor;
                data.jsbg_lbl.color = data.selectLabColor;
            }
        }

        void LogicOnClose(object param)
        {
            Close();
        }

        /// <summary>
        /// Closes the panel by its registered name. Both LogicOnClose and the background callback
        /// reach this call.
        /// </summary>
        void Close()
        {
            UIManager.GetInstance().Close("killrecordpanel");
        }
    }
}
