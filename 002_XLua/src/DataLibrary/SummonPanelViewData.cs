/*
 * Handles summon messages from the server and keeps the state the summon UI reads. A can-use reply
 * opens the use panel only when the summon's guild-title and office limits are met; otherwise it
 * alerts with the item's name. A use reply is stored per item id and opens the get panel after the
 * level checks. A countdown message rebuilds summonCountTimeDic and then asks UIMsgReceive to
 * refresh the cooldown, while the item-use reply is just rebroadcast.
 */
using System.Collections.Generic;
using System.IO;
using Summon;
using XLua;
using AllaNor;

namespace DataLibrary
{
    [Hotfix]
    public class SummonPanelViewData : ModelBase
    {
        public const string MsgUpdateSummonItemUse = "SummonPanelViewData_UpdateSummonItemUse";
        /// <summary>
        /// Maps item id to countdown as the server sends it. It is rebuilt from scratch on each
        /// UpdateSummonItemCountTime call.
        /// </summary>
        public Dictionary<int, int> summonCountTimeDic = new Dictionary<int, int>();

        private Dictionary<int, S_C_UseSummonRet> panelData = new Dictionary<int, S_C_UseSummonRet>();

        /// <summary>
        /// Exposes panelData itself, not a copy. The setter swaps in a whole new dictionary, which
        /// GetSummonCommond then writes into.
        /// </summary>
        public Dictionary<int, S_C_UseSummonRet> GetPanelDatas
        {
            get { return panelData; }
            set { panelData = value; }
        }

        /// <summary>
        /// The summon skill as UIMsgReceive.RefreshSummonCDTime reads it: its profession skill level
        /// picks the cooldown row. Nothing else fills it, so the level stays 0 until set.
        /// </summary>
        public class SummonSkillModle
        {
            public int Ref_ProfSkillLevel;
        }

        public SummonSkillModle SummonModle = new SummonSkillModle();

        /// <summary>The summon skill's cooldown in seconds, set by UIMsgReceive.RefreshSummonCDTime.</summary>
        public float CDTime;

        /// <summary>
        /// The cooldown info of the last refresh: [0], [1], the cooldown in milliseconds at [2] (when
        /// one runs) and whether one runs at [3].
        /// </summary>
        public object[] CDInfo;

        /// <summary>
        /// Keeps a reference to the caller's array, so later changes the caller makes to it show
        /// through CDInfo.
        /// </summary>
        public void SetCDInfo(object[] info)
        {
            CDInfo = info;
        }
        public void CheckCanUseSummonRet(Stream stream)
        {
            var top = Global.ProtoDeserialize<S_C_CanUseSummonRet>(stream);
            // Only a result of 1 goes on. Any other result ends the method with no panel and no
            // alert.
            if (top.nResult == 1)
            {
                SummonDB sDB = JsonDB.Get_SummonDB(top.nItemId);
                if (sDB != null)
                {
                    // A guild-title limit of 0 means no requirement. Otherwise the title must be
                    // at least the limit; for example, limit 2 passes titles 2 and up.
                    if (sDB._guildOfficerLimit == 0 ||
                        Global.mInterClient.mMainCharacter.mGuildTitle >= sDB._guildOfficerLimit)
                    {
                        // An office limit of 0 means no requirement. Otherwise officeId must lie
                        // in 1..limit; for example, limit 3 passes 1, 2 and 3 but not 0 or 4.
                        if (sDB._officerLimit == 0 ||
                            (Global.mInterClient.mMainCharacter.officeId > 0 &&
                             Global.mInterClient.mMainCharacter.officeId <= sDB._officerLimit))
                        {
                            UIManager.GetInstance()
                                .Open("summonusepanel",top.nItemId, 0, null, null, false, UIManager.UILayerType.Default);
                            return;
                        }
                    }

                    // Reached only when a limit fails. It alerts with the item name, or stays
                    // silent if the item row is missing.
                    var itemDB = JsonDB.Get_itemdefDB(top.nItemId);
                    if (itemDB != null)
                    {
                        Global.Alert(Global.GetTip("P&S_U_P&8",itemDB._name));
                    }
                }
            }
        }

        public void GetSummonCommond(Stream stream)
        {
            var top = Global.ProtoDeserialize<S_C_UseSummonRet>(stream);
            SummonDB sDB = JsonDB.Get_SummonDB(top.nItemId);
            if (sDB != null)
            {
                if (Global.mInterClient.mMainCharacter.mLevel >= sDB._openLevel)
                {
                    var itemDB = JsonDB.Get_itemdefDB(top.nItemId);
                    if (itemDB != null)
                    {
                        if (Global.mInterClient.mMainCharacter != null &&
                            Global.mInterClient.mMainCharacter.mLevel >=itemDB._need_level)
                        {
                            // Keeps one entry per item id, with the newest message replacing any
                            // older one.
                            if (GetPanelDatas.ContainsKey(top.nItemId))
                            {
                                GetPanelDatas[top.nItemId] = top;
                            }
                            else
                            {
                                GetPanelDatas.Add(top.nItemId, top);
                            }

                            // Reached only when both table rows exist and both level checks pass.
                            // Otherwise the message is dropped without being stored.
                            UIManager.GetInstance().Open("summongetpanel",top, 0, null, null, false, UIManager.UILayerType.Default);
                        }
                       
                    }
                }
            }
        }

        public void UpdateSummonItemUse(Stream stream)
        {
            var top = Global.ProtoDeserialize<S_C_UseSuccess>(stream);
            MsgDispatch.SendMsg(MsgUpdateSummonItemUse, top, true);
        }

        public void UpdateSummonItemCountTime(Stream stream)
        {
            // Cleared first, so an item id absent from this message loses its old countdown.
            summonCountTimeDic.Clear();
            var top = Global.ProtoDeserialize<S_C_SendSummonTime>(stream);
            LoggerHelper.Error("接收上线发送的倒计时:");
            for (int i = 0; i < top.summonData.Count; i++)
            {
                var data = top.summonData[i];
                // When an item id repeats within one message, the first countdown wins and later
                // ones are skipped.
                if (!summonCountTimeDic.ContainsKey(data.nItemId))
                {
                    summonCountTimeDic.Add(data.nItemId,data.nCountDown);
                }
            }
            // Called after the rebuild on every message, including one whose summonData is empty.
            Global.uiMsgReceive.RefreshSummonCDTime();
        }
    }
}
