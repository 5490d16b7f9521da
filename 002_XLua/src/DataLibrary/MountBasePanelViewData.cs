/*
 * Client-side model for the mount feature. It caches the local player's mount record, applies
 * server replies to it, and rebroadcasts each result through MsgDispatch under the constant event
 * keys. Inbound handlers deserialize a protobuf message from a stream, patch mountInfo or the
 * cached bloodline list in place, and then send an event so open panels refresh. Outbound Send
 * methods build a request and pass it with ProtoName and a fixed numeric code to
 * Global.SendLuaMsg, or call mInterClient.LuaMsg with an empty body. Several reply handlers read
 * mountInfo without a null check, so they rely on UpdateMountData having stored the player's own
 * record first.
 */
using Mount;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

namespace DataLibrary
{
    public class MountBasePanelViewData : ModelBase
    {
        /// <summary>
        /// Module name passed with every outbound request in this class, both through
        /// Global.SendLuaMsg and mInterClient.LuaMsg.
        /// </summary>
        public const string ProtoName = "mount";

        /// <summary>
        /// Last deserialized mount record, kept even when it belongs to another player.
        /// UpdateMountData() routes it to mountInfo or otherPlayerMountInfo by comparing its
        /// nTargetUIID with the main character's id.
        /// </summary>
        public S_C_MountData mountInfoCache;

        // 坐骑基本信息
        public S_C_MountData mountInfo;
        /// <summary>
        /// Record of a mount viewed on another player. Only UpdateMountData writes it; none of the
        /// reply handlers below patch it.
        /// </summary>
        public S_C_MountData otherPlayerMountInfo;
        /// <summary>
        /// Event keys for MsgDispatch; senders and subscribers must use identical strings, spelling
        /// included.
        /// </summary>
        public const string MountAdvance_OpenInfo = "MountAdvancePanel_OpneInfo";
        public const string MountAdvance_UpResult = "MountAdvancePanel_UpResult";
        public const string MountBase_UpResult = "MountBase_UpResult";
        public const string MountSkillBook_LearmResult = "MountSkillBook_LearmResult";

        // 血脉信息
        private List<BloodlineNode> bloodNodeList;
        public const string MountBlood_OpenInfo = "MountBlood_OpenInfo";
        public const string MountBlood_UpResult = "MountBlood_UpResult";
        public const string MountBlood_BreakResult = "MountBlood_BreakResult";
        public const string MountBlood_SetMainResult = "MountBlood_SetMainResult";
        public const string MountBlood_SelectItem = "MountBlood_SelectItem";

        // 洗髓
        public const string MountWash_OpenInfo = "MountWash_OpenInfo";
        public const string MountWash_WashResult = "MountWash_WashResult";
        public const string MountWash_SaveResult = "MountWash_SaveResult";
        public const string MountWash_Locktem = "MountWash_Locktem";
        public const string MountWash_CancelSave = "MountWash_CancelSave";

        /// <summary>
        /// MOUNST_INFO always carries the whole mountInfo object after a change. MOUNST_OTHER
        /// carries a record that targets someone other than the main character.
        /// </summary>
        public const string MOUNST_INFO = "Mount_UpdateInfo";
        public const string MOUNST_OTHER = "Mount_Other";
        public const string MOUNST_NAME_INFO = "Mount_ResultNameInfo";

        public const string MountSkill_ClickBookItem = "MountSkill_ClickBookItem";
        public const string MountBase_ClickUseItem = "MountBase_ClickUseItem";
        public const string SkillBookPupUp = "skillbookpanel";

        public static bool IsShowSkillTip = true;

        /// <summary>
        /// Stores the parsed record in mountInfoCache before routing. A record that arrives before
        /// the main character exists is therefore not lost and can be routed later through the
        /// parameterless overload.
        /// </summary>
        public void UpdateMountData(Stream stream)
        {
            mountInfoCache = Global.ProtoDeserialize<S_C_MountData>(stream);
            UpdateMountData();
        }

        //刷新数据
        public void UpdateMountData()
        {
            // Routing waits until a main character with a positive id exists; mountInfoCache stays
            // filled meanwhile. For example, with mID 0 nothing is assigned or sent.
            if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null || Global.mInterClient.mMainCharacter.mID <= 0) return;

            if (mountInfoCache != null)
            {
                // Example: a main character id of 1001 and an nTargetUIID of 1001 make this the
                // player's own mount; any other target id goes to otherPlayerMountInfo.
                if (Global.mInterClient.mMainCharacter.mID == mountInfoCache.nTargetUIID)
                {
                    // Assigns the same object, not a copy, so later in-place patches to mountInfo
                    // are also visible through mountInfoCache.
                    mountInfo = mountInfoCache;
                    MsgDispatch.SendMsg(MOUNST_INFO, mountInfo);
                }
                else
                {
                    otherPlayerMountInfo = mountInfoCache;
                    MsgDispatch.SendMsg(MOUNST_OTHER, mountInfoCache);
                }
            }

        }

        /// <summary>
        /// 更改和查看改名返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void ResultNameInfo(Stream stream)
        {
            S_C_MountRenameResult str = Global.ProtoDeserialize<S_C_MountRenameResult>(stream);
            // Writes the returned name into the cached record before broadcasting, so listeners
            // that read mountInfo see the new name. mountInfo must already be set.
            mountInfo.sMountName = str.sName;
            MsgDispatch.SendMsg(MOUNST_NAME_INFO, str);
        }

        /// <summary>
        /// 发送名称修改
        /// </summary>
        /// <param name="sName"></param>
        public void SendChangeName(string sName)
        {
            C_S_MountRename _send = new C_S_MountRename();
            _send.sName = sName;
            // Changes no cached state; the stored name is updated only when ResultNameInfo handles
            // a reply.
            Global.SendLuaMsg(ProtoName, 311, _send);
        }

        #region 精华提升

        /// <summary>
        /// 精华提升升级返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void UpResultInfo(Stream stream)
        {
            S_C_UpLevelResult str = Global.ProtoDeserialize<S_C_UpLevelResult>(stream);
            // The floating experience text is shown even when mountInfo is null, because the null
            // check comes after it.
            if (str.nAddExp > 0)
            {
                DisplayMap.mTarget.playerTextManager.AddExpText(str.nAddExp, 1000, "Z");
            }
            if (mountInfo == null) return;
            if (mountInfo.nLevel != str.nLevel) mountInfo.nLevel = str.nLevel;
            mountInfo.nExp = str.nExp;
            // An absent or empty attribute list in a reply keeps the previous attributes; only a
            // non-empty list replaces them wholesale. Every handler in this class that copies
            // attrList follows this rule.
            if (str.attrList != null && str.attrList.Count > 0)
            {
                mountInfo.attrList.Clear();
                for (int i = 0; i < str.attrList.Count; i++)
                {
                    mountInfo.attrList.Add(str.attrList[i]);
                }
            }
            // A zero or negative power value counts as not sent, so the previous nCE stays.
            if (str.nCE > 0) mountInfo.nCE = str.nCE;
            MsgDispatch.SendMsg(MountBase_UpResult, str);
        }

        #endregion

        #region 进阶

        /// <summary>
        /// 进阶打开面板信息
        /// </summary>
        /// <param name="stream"></param>
        public void Update_AdvanceOpenInfo(Stream stream)
        {
            S_C_UpGradePanel str = Global.ProtoDeserialize<S_C_UpGradePanel>(stream);
            MsgDispatch.SendMsg(MountAdvance_OpenInfo, str);
        }

        /// <summary>
        /// 进阶升级返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_AdvanceUpInfo(Stream stream)
        {
            S_C_CultivateResult str = Global.ProtoDeserialize<S_C_CultivateResult>(stream);
            // Unlike the other handlers, this one accepts any non-zero nCE, including negative
            // values.
            if (str.nCE != 0) mountInfo.nCE = str.nCE;
            if (str.attrList != null && str.attrList.Count > 0)
            {
                mountInfo.attrList.Clear();
                for (int i = 0; i < str.attrList.Count; i++)
                {
                    mountInfo.attrList.Add(str.attrList[i]);
                }
            }
            // Growth values follow the same rule as attributes: they are replaced only by a
            // non-empty list.
            if (str.growthValList != null && str.growthValList.Count > 0)
            {
                mountInfo.growthValList.Clear();
                for (int i = 0; i < str.growthValList.Count; i++)
                {
                    mountInfo.growthValList.Add(str.growthValList[i]);
                }
            }
            // A facade id of 0 or less leaves the current model unchanged.
            if ( str.nFacadeId > 0 && mountInfo.nFacadeId != str.nFacadeId) mountInfo.nFacadeId = str.nFacadeId;
            if (mountInfo.nStar != str.nStar) mountInfo.nStar = str.nStar;
            // Only a grade change triggers a full MOUNST_INFO refresh. A star-only change reaches
            // listeners only through MountAdvance_UpResult.
            if (mountInfo.nGrade != str.nGrade)
            {
                mountInfo.nGrade = str.nGrade;
                MsgDispatch.SendMsg(MOUNST_INFO, mountInfo);
            }
            MsgDispatch.SendMsg(MountAdvance_UpResult, str);
        }

        /// <summary>
        /// 技能学习返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_SkillLearnInfo(Stream stream)
        {
            S_C_LearnSkillResutl str = Global.ProtoDeserialize<S_C_LearnSkillResutl>(stream);
            // Skills, attributes and power are applied only when nResult is 1. The reply is
            // broadcast for any result value.
            if (str.nResult == 1)
            {
                if (str.skillList != null && str.skillList.Count > 0)
                {
                    mountInfo.skillList.Clear();
                    for (int i = 0; i < str.skillList.Count; i++)
                    {
                        mountInfo.skillList.Add(str.skillList[i]);
                    }
                }
                if (str.attrList != null && str.attrList.Count > 0)
                {
                    mountInfo.attrList.Clear();
                    for (int i = 0; i < str.attrList.Count; i++)
                    {
                        mountInfo.attrList.Add(str.attrList[i]);
                    }
                }
                if (str.nCE > 0) mountInfo.nCE = str.nCE;
            }

            MsgDispatch.SendMsg(MountSkillBook_LearmResult, str);
        }

        #endregion

        #region 血脉

        /// <summary>
        /// 血脉打开面板信息
        /// </summary>
        /// <param name="stream"></param>
        public void Update_BloodOpenInfo(Stream stream)
        {
            S_C_BloodlinePanel str = Global.ProtoDeserialize<S_C_BloodlinePanel>(stream);
            // Keeps the server's list object, not a copy. The upgrade, break and set-main handlers
            // look nodes up or replace them in this list, so they find nothing until this panel
            // reply has arrived.
            bloodNodeList = str.list; // 缓存血脉数据
            MsgDispatch.SendMsg(MountBlood_OpenInfo, str);
        }

        /// <summary>
        /// 血脉升级返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_BloodUpInfo(Stream stream)
        {
            S_C_SmeltResult str = Global.ProtoDeserialize<S_C_SmeltResult>(stream);
            // 替换更新后数据
            if (str.info != null && bloodNodeList != null)
            {
                // Every node with a matching nAttrType is replaced, not just the first one.
                for (int i = 0; i < bloodNodeList.Count; i++)
                {
                    if (bloodNodeList[i].nAttrType == str.info.nAttrType)
                    {
                        bloodNodeList[i] = str.info;
                    }
                }
            }

            MsgDispatch.SendMsg(MountBlood_UpResult, str);
        }

        /// <summary>
        /// 血脉突破返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_BloodBreakInfo(Stream stream)
        {
            // As in the upgrade reply, str.info is checked for null before its nAttrType is read
            // in the loop.
            S_C_BloodlineBreakResult str = Global.ProtoDeserialize<S_C_BloodlineBreakResult>(stream);
            // 替换更新后数据
            if (str.info != null && bloodNodeList != null)
            {
                for (int i = 0; i < bloodNodeList.Count; i++)
                {
                    if (bloodNodeList[i].nAttrType == str.info.nAttrType)
                    {
                        bloodNodeList[i] = str.info;
                        // When the replaced node is also the main bloodline, the main reference is
                        // swapped too, since it would otherwise keep pointing at the old node
                        // object. This line reads mountInfo, so a cached record is required.
                        if (mountInfo.mainBlooblineInfo != null && mountInfo.mainBlooblineInfo.nAttrType == str.info.nAttrType)
                        {
                            mountInfo.mainBlooblineInfo = str.info;
                        }
                    }
                }
            }
            if (str.attrList != null && str.attrList.Count > 0)
            {
                mountInfo.attrList.Clear();
                for (int i = 0; i < str.attrList.Count; i++)
                {
                    mountInfo.attrList.Add(str.attrList[i]);
                }
            }
            if (str.nCE > 0) mountInfo.nCE = str.nCE;

            MsgDispatch.SendMsg(MountBlood_BreakResult, str);
        }

        /// <summary>
        /// 血脉设置主脉返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_BloodSetMainInfo(Stream stream)
        {
            S_C_SetMainBloodlineResult str = Global.ProtoDeserialize<S_C_SetMainBloodlineResult>(stream);
            // A main id of 0 clears the main bloodline by replacing it with a new object whose
            // type is 0, leaving any cached node untouched.
            if (str.nMainId == 0)
            {
                mountInfo.mainBlooblineInfo = new BloodlineNode();
                mountInfo.mainBlooblineInfo.nAttrType = 0;
            }
            else
            {
                // If the panel list was never loaded, or no node matches nMainId, the main
                // bloodline stays as it was while the result is still broadcast. If several nodes
                // match, the last one wins.
                if (bloodNodeList != null)
                {
                    for (int i = 0; i < bloodNodeList.Count; i++)
                    {
                        // 设置主脉坐骑信息
                        if (bloodNodeList[i].nAttrType == str.nMainId)
                        {
                            // Stores the cached node object itself rather than a copy.
                            mountInfo.mainBlooblineInfo = bloodNodeList[i];
                        }
                    }
                }
            }

            MsgDispatch.SendMsg(MountBlood_SetMainResult, str);
        }

        #endregion


        #region 洗髓

        /// <summary>
        /// 洗髓打开面板信息
        /// </summary>
        /// <param name="stream"></param>
        public void Update_WashOpenInfo(Stream stream)
        {
            S_C_WashingMarrowPanel str = Global.ProtoDeserialize<S_C_WashingMarrowPanel>(stream);
            MsgDispatch.SendMsg(MountWash_OpenInfo, str);
        }

        /// <summary>
        /// 洗髓返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_WashInfo(Stream stream)
        {
            S_C_WashingMarrow str = Global.ProtoDeserialize<S_C_WashingMarrow>(stream);
            MsgDispatch.SendMsg(MountWash_WashResult, str);
        }

        /// <summary>
        /// 洗髓保存返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_WashSaveInfo(Stream stream)
        {
            S_C_SaveWashingMarrowResult str = Global.ProtoDeserialize<S_C_SaveWashingMarrowResult>(stream);
            // With no cached mount record, the parsed reply is dropped and no event is sent.
            if (mountInfo == null) return;
            if (str.list != null && str.list.Count > 0)
            {
                // Each returned node becomes a key/value pair, with nKey taken from nAttrType and
                // nValue from nExp. For example, a node with type 3 and exp 250 becomes {3, 250}.
                // The list is replaced only when the reply holds at least one node.
                mountInfo.conversionRateList.Clear();
                for (int i = 0; i < str.list.Count; i++)
                {
                    attrKeyValue attrKeyValue = new attrKeyValue();
                    attrKeyValue.nKey = str.list[i].nAttrType;
                    attrKeyValue.nValue = str.list[i].nExp;
                    mountInfo.conversionRateList.Add(attrKeyValue);
                }
            }
            if (str.attrList != null && str.attrList.Count > 0)
            {
                mountInfo.attrList.Clear();
                for (int i = 0; i < str.attrList.Count; i++)
                {
                    mountInfo.attrList.Add(str.attrList[i]);
                }
            }
            if (str.nCE > 0) mountInfo.nCE = str.nCE;
            MsgDispatch.SendMsg(MountWash_SaveResult, str);
        }

        /// <summary>
        /// 洗髓取消返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void ResultCancelSave(Stream stream)
        {
            S_C_CancelWashingMarrowResult str = Global.ProtoDeserialize<S_C_CancelWashingMarrowResult>(stream);
            MsgDispatch.SendMsg(MountWash_CancelSave, str);
        }

        /// <summary>
        /// 洗髓额外加成返回信息
        /// </summary>
        /// <param name="stream"></param>
        public void Result_ExtraRate(Stream stream)
        {
            S_C_ExtraConversionRate str = Global.ProtoDeserialize<S_C_ExtraConversionRate>(stream);
            // Returns before any event is sent when no mount record is cached.
            if (mountInfo == null) return;
            if (str.attrList != null && str.attrList.Count > 0)
            {
                mountInfo.attrList.Clear();
                for (int i = 0; i < str.attrList.Count; i++)
                {
                    mountInfo.attrList.Add(str.attrList[i]);
                }
            }
            // Extra conversion rates follow the same replace-only-when-non-empty rule as
            // attributes.
            if (str.extraConversionRateList != null && str.extraConversionRateList.Count > 0)
            {
                mountInfo.extraConversionRateList.Clear();
                for (int i = 0; i < str.extraConversionRateList.Count; i++)
                {
                    mountInfo.extraConversionRateList.Add(str.extraConversionRateList[i]);
                }
            }
            if (str.nCE > 0) mountInfo.nCE = str.nCE;
            // Broadcasts the whole record on MOUNST_INFO rather than on a wash-specific key, so
            // listeners on the general mount event refresh.
            MsgDispatch.SendMsg(MOUNST_INFO, mountInfo);
        }
        #endregion

        #region 换模
        /// <summary>
        /// 更新换模信息
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateChangeModel(Stream stream)
        {
            S_C_ChangeModel str = Global.ProtoDeserialize<S_C_ChangeModel>(stream);
            if (mountInfo == null) return;
            // Both fields are overwritten unconditionally, including a facade id of 0, and no
            // event is sent afterwards.
            mountInfo.nFacadeId = str.nFacadeId;
            mountInfo.sDefauleMountName = str.sDefauleMountName;
        }
        #endregion

        #region 配置接口
        /// <summary>
        /// 发送升级
        /// </summary>
        /// <param name="id"></param>
        public void Send_UpBtn(int id, int count)
        {
            // Send methods change no cached state. Each one pairs ProtoName with a fixed numeric
            // code and a request object built from its arguments.
            C_S_UpLevel _send = new C_S_UpLevel();
            _send.nItemId = id;
            _send.nCount = count;
            Global.SendLuaMsg(ProtoName, 300, _send);
        }

        /// <summary>
        /// 发送进阶面板信息
        /// </summary>
        public void Send_AdvanceOpenPanel()
        {
            // Requests without fields go through mInterClient.LuaMsg with an empty string body
            // instead of a message object.
            Global.mInterClient.LuaMsg(ProtoName, 301, "");
        }

        /// <summary>
        /// 发送进阶升级
        /// </summary>
        /// <param name="type"></param>
        public void Send_AdvanceUpBtn(int type)
        {
            C_S_Cultivate _send = new C_S_Cultivate();
            // The type argument is stored as the request's nAutoBuy field.
            _send.nAutoBuy = type;
            Global.SendLuaMsg(ProtoName, 302, _send);
        }

        /// <summary>
        /// 发送技能学习
        /// </summary>
        /// <param name="id"></param>
        public void Send_SkillLearnBtn(int id)
        {
            C_S_LearnSkill _send = new C_S_LearnSkill();
            _send.nSkillBookId = id;
            Global.SendLuaMsg(ProtoName, 303, _send);
        }

        /// <summary>
        /// 发送血脉面板信息
        /// </summary>
        public void Send_BloodOpenPanel()
        {
            Global.mInterClient.LuaMsg(ProtoName, 304, "");
        }

        /// <summary>
        /// 发送血脉升级
        /// </summary>
        /// <param name="nAttrType"></param>
        /// <param name="nAutoBuy"></param>
        /// <param name="nItemId"></param>
        public void Send_BloodUpBtn(int nAttrType, int nAutoBuy, int nItemId)
        {
            C_S_Smelt _send = new C_S_Smelt();
            _send.nAttrType = nAttrType;
            _send.nAutoBuy = nAutoBuy;
            _send.nItemId = nItemId;
            Global.SendLuaMsg(ProtoName, 305, _send);
        }

        /// <summary>
        /// 发送血脉突破
        /// </summary>
        /// <param name="nAttrType"></param>
        /// <param name="nAutoBuy"></param>
        public void Send_BloodBreakBtn(int nAttrType, int nAutoBuy)
        {
            C_S_BloodlineBreak _send = new C_S_BloodlineBreak();
            _send.nAttrType = nAttrType;
            _send.nAutoBuy = nAutoBuy;
            Global.SendLuaMsg(ProtoName, 306, _send);
        }

        /// <summary>
        /// 发送血脉设置主脉
        /// </summary>
        /// <param name="nAttrType"></param>
        public void Send_BloodSetMainBtn(int nAttrType)
        {
            C_S_SetMainBloodline _send = new C_S_SetMainBloodline();
            _send.nAttrType = nAttrType;
            Global.SendLuaMsg(ProtoName, 307, _send);
        }

        /// <summary>
        /// 发送洗髓面板信息
        /// </summary>
        public void Send_WashOpenPanel()
        {
            Global.mInterClient.LuaMsg(ProtoName, 308, "");
        }

        /// <summary>
        /// 发送洗髓
        /// </summary>
        /// <param name="nItemId"></param>
        /// <param name="nLockId"></param>
        /// <param name="nAutoBuy"></param>
        public void Send_WashBtn(int nItemId, List<int> nLockId, int nAutoBuy)
        {
            C_S_WashingMarrow _send = new C_S_WashingMarrow();
            _send.nItemId = nItemId;
            // Copies the ids one by one into the request's own list. A null nLockId throws here,
            // so pass an empty list when nothing is locked.
            for (int i = 0; i < nLockId.Count; i++)
            {
                _send.nLockId.Add(nLockId[i]);
            }
            _send.nAutoBuy = nAutoBuy;
            Global.SendLuaMsg(ProtoName, 309, _send);
        }

        /// <summary>
        /// 发送洗髓保存
        /// </summary>
        public void Send_WashSaveBtn()
        {
            // Carries no arguments; the server applies the save, and mountInfo changes only when
            // Result_WashSaveInfo handles the reply.
            Global.mInterClient.LuaMsg(ProtoName, 310, "");
        }

        /// <summary>
        /// 取消保存
        /// </summary>
        public void Send_CancelWashSave()
        {
            Global.mInterClient.LuaMsg(ProtoName, 312, "");
        }

        /// <summary>
        /// 全部使用
        /// </summary>
        public void Send_AllUse()
        {
            Global.mInterClient.LuaMsg(ProtoName, 313, "");
        }
        #endregion
    }

}
