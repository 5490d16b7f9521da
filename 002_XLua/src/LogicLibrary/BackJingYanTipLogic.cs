/*
 * Serves one sweep tip window through string messages on MsgDispatch. It binds to the first
 * BackJingYanTipData that sends Awake and ignores every handler call whose parameter is another
 * instance. Close destroys the window. The plain sweep sends request "1" at once, while the 100
 * and 200 sweeps first open a confirm window built from index 1 or 2 of NumList and RateList,
 * whose right button sends "2" or "3". The handlers stay registered until the bound window sends
 * OnDestroy.
 */
using System;
using DG.Tweening;
using UnityEngine;
using DG.Tweening.Core;
using System.Collections.Generic;
using AllaNor;


namespace LogicLibrary
{
    class BackJingYanTipLogic
    {
        /// <summary>
        /// Set only by the first Awake and compared by reference in every other handler.
        /// </summary>
        private BackJingYanTipData DataClass;
        //业务逻辑
        List<float> RateList;//倍率列表
        List<int> NumList;//经验列表

        public BackJingYanTipLogic() 
        {
            RateList = new List<float>();
            NumList = new List<int>();
            MsgDispatch.AddListener("BackJingYanTipData_Awake", Awake);
            MsgDispatch.AddListener("BackJingYanTipData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("BackJingYanTipData_Close", Colse);
            MsgDispatch.AddListener("BackJingYanTipData_SaoDang", SaoDang);
            MsgDispatch.AddListener("BackJingYanTipData_SaoDang100", SaoDang100);
            MsgDispatch.AddListener("BackJingYanTipData_SaoDang200", SaoDang200);
            MsgDispatch.AddListener("BackJingYanTipData_SetNum", SetNum);
        }

        void Awake(System.Object param)
        {
            // A second window's Awake leaves DataClass pointing at the first window, and the check
            // below returns for it.
            if (DataClass == null)
            {
                DataClass = (BackJingYanTipData)param;
            }

            if (DataClass != (BackJingYanTipData)param)
            {
                return;
            }
        }

        void OnDestroy(System.Object param)
        {
            if (DataClass != (BackJingYanTipData)param)
            {
                return;
            }
            // Removes all seven handlers, so later messages for any window no longer reach this
            // object.
            MsgDispatch.RemoveListener("BackJingYanTipData_Awake", Awake);
            MsgDispatch.RemoveListener("BackJingYanTipData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("BackJingYanTipData_Close", Colse);
            MsgDispatch.RemoveListener("BackJingYanTipData_SaoDang", SaoDang);
            MsgDispatch.RemoveListener("BackJingYanTipData_SaoDang100", SaoDang100);
            MsgDispatch.RemoveListener("BackJingYanTipData_SaoDang200", SaoDang200);
            MsgDispatch.RemoveListener("BackJingYanTipData_SetNum", SetNum);
        }

        public void SetNum(System.Object param)
        {
            Dictionary<string, object> json = (Dictionary<string, object>)param;
            if (json.ContainsKey("this"))
            {
                if (DataClass != (BackJingYanTipData)json["this"])
                {
                    return;
                }
                
            }
        }

		void Colse(System.Object param)
		{
			if (DataClass != (BackJingYanTipData)param)
			{
				return;
			}
            UnityEngine.Object.Destroy(DataClass.gameObject);
        }

        void SaoDang(System.Object param)
        {
            if (DataClass != (BackJingYanTipData)param)
            {
                return;
            }
            // This sweep has no confirmation step: the request goes out before the window is
            // destroyed.
            Global.mInterClient.LuaMsg("jyfb", 400, "1");
            UnityEngine.Object.Destroy(DataClass.gameObject);
        }

        void SaoDang100(System.Object param)
        {
            if (DataClass != (BackJingYanTipData)param)
            {
                return;
            }
            // Indexes 1 and 2 need both lists to hold at least three entries. The confirm window
            // outlives this one, and its callbacks do not touch DataClass.
            OpenTips(NumList[1], RateList[1]);
            UnityEngine.Object.Destroy(DataClass.gameObject);
        }

        void SaoDang200(System.Object param)
        {
            if (DataClass != (BackJingYanTipData)param)
            {
                return;
            }
            OpenTips(NumList[2], RateList[2]);
            UnityEngine.Object.Destroy(DataClass.gameObject);
        }

        void OpenTips(int num, float type)
        {
            TipParam param = new TipParam();
            // Fixed size of the confirm window.
            param.Width = 468;
            param.Height = 330;
            param.Title = Global.GetTip("A_U_G_P_L_10119");
            param.Text = Global.GetTip("B_J_Y_T_L_10977",num,type);
            param.LButtonFont = Global.GetTip("C_cancel2");
            param.RButtonFont = Global.GetTip("Sure_tip2");
            // The callback is chosen by exact float comparison with the rate passed in. If
            // RateList[1] and RateList[2] are equal, the first branch wins and both sweeps use
            // MakeSure1. A rate matching neither leaves RCallBack unset.
            if (type == RateList[1])
                {
                param.RCallBack = MakeSure1;
            }
            else if (type == RateList[2])
            {
                param.RCallBack = MakeSure2;
            }

            // The request goes out only when the user presses the right button of the confirm
            // window.
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }

        void MakeSure1()
        {
            Global.mInterClient.LuaMsg("jyfb", 400, "2");
        }

        void MakeSure2()
        {
            Global.mInterClient.LuaMsg("jyfb", 400, "3");
        }
    }
}
