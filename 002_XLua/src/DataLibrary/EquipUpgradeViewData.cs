/*
 * Keeps the client-side state for the equipment upgrade screens. It turns server replies into
 * MsgDispatch broadcasts and caches each position's harden and signature nodes. It also computes
 * the red-point flags for each equipment position. The red-point path starts with InitSystemRp,
 * which calls InitRpDic, then SetSystemPos, then CheckEquipSystemRp2. CheckEquipSystemRp2 calls
 * CheckGemRedPoint, CheckHardenLv and CheckComposeRp, writes one total per system into
 * Global.mInterClient.mRedPointDic, and asks for a red-point refresh. The signature checks compare
 * bag souls against signatureNodeDic, so they only see equipped souls after UpdateAllSignatureData
 * has filled it for the main character.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AllaNor;
using UnityEngine;
using StoneInlay;
using EquipSystem;

namespace DataLibrary
{
    /// <summary>
    /// 装备升级界面数据
    /// </summary>
    public class EquipUpgradeViewData : ModelBase
    {
        /// <summary>
        /// Message names passed to MsgDispatch.SendMsg; each Update handler below broadcasts its
        /// deserialized reply under one of these keys, so listeners subscribe by the same string.
        /// </summary>
        public const string SelectUpgradeEquipItem = "EquipUpgradeViewData_SelectUpgradeEquipItem";             //选择装备升级
        public const string EquipSelectItemClick = "EquipUpgradeViewData_EquipSelectItemClick";
        public const string EquipUpLevelResult = "EquipUpgradeViewData_EquipUpLevelResult";                     //装备进阶结果
        public const string EquipFusionResult = "EquipUpgradeViewData_EquipFusionResult";                       //装备合成结果
        public const string EquipAllHardenData = "EquipUpgradeViewData_EquipAllHardenData";                     //获取全部装备淬炼数据
        public const string EquipHardenResult = "EquipUpgradeViewData_EquipHardenResult";                       //装备淬炼结果
        public const string EquipHardenSelectMat = "EquipUpgradeViewData_EquipHardenSelectMat";                 //淬炼使用的物品
        public const string EquipAllSignatureData = "EquipUpgradeViewData_EquipAllSignatureData";               //获取全部装备御魂数据
        public const string EquipSelectSoulItem = "EquipUpgradeViewData_EquipSelectSoulItem";                   //选择御魂物品
        public const string EquipUpdateSignatureData = "EquipUpgradeViewData_EquipUpdateSignatureData";         //更新装备御魂结果
        public const string EquipUpdateStoneInlayMainInfo = "EquipUpgradeViewData_EquipUpdateStoneInlayMainInfo";     //装备一件镶嵌/卸下宝石的结果
        public const string EquipAutoStoneInlay = "EquipUpgradeViewData_EquipAutoStoneInlay";                   //一键镶嵌宝石
        public const string OneKeyComposeStoneResult = "EquipUpgradeViewData_OneKeyComposeStoneResult";         //一键合成宝石结果
        public const string SelectCapeCultureAttrItem = "EquipUpgradeViewData_SelectCapeCultureAttrItem";       //选择斗篷属性培养数据
        public const string EquipCapeCultureResult = "EquipUpgradeViewData_EquipCapeCultureResult";             //斗篷培养结果
        public const string EquipCapeWashAttrLockChange = "EquipUpgradeViewData_EquipCapeWashAttrLockChange";   //斗篷洗炼属性锁定情况
        
        /// <summary>
        /// Keyed by HardenDataNode.nPos. UpdateAllHardenData clears and rebuilds it for the main
        /// character, and UpdateHardenResult replaces or adds single positions after a successful
        /// harden.
        /// </summary>
        public Dictionary<int, EquipSystem.HardenDataNode> hardenNodeDic = new Dictionary<int, EquipSystem.HardenDataNode>();       //当前身上装备淬炼数据
        /// <summary>
        /// Keyed by EquipSignatureNode.nDressPos; both signature red-point checks read the equipped
        /// soul here and only flag a bag soul with a higher _soulPower.
        /// </summary>
        public Dictionary<int, EquipSystem.EquipSignatureNode> signatureNodeDic = new Dictionary<int, EquipSystem.EquipSignatureNode>(); //当前装备御魂数据
        /// <summary>
        /// Outer key is an equipment position, inner key is one of the systemTypeArr values, value
        /// is that system's red flag for the position. CheckGemRedPoint indexes this without adding
        /// entries, so the position must already be present.
        /// </summary>
        public Dictionary<int, Dictionary<int, bool>> equipRpDic = new Dictionary<int, Dictionary<int, bool>>();                        //装备系统红点数据字典

        /// <summary>
        /// Position to signature flag, returned as-is by CheckAllSignRp; while it is empty,
        /// CheckAllSignRp rebuilds posArr first.
        /// </summary>
        public Dictionary<int, bool> signatureRpDic = new Dictionary<int, bool>();
        /// <summary>
        /// Item IDs of harden materials for non-horse positions, four slots. CheckHardenLv sums bag
        /// counts from a level-dependent start index, so a source string with more than four
        /// entries would index past the array.
        /// </summary>
        int[] hardenConsume = new int[4];
        /// <summary>
        /// Same as hardenConsume but used when EquipUtil.IsDressedInHorse reports the position as a
        /// horse slot.
        /// </summary>
        int[] MounthardenConsume = new int[4];
        /// <summary>
        /// Stays empty until CheckEquipSystemRp2 parses the HARDEN_CONSUME config; a non-empty
        /// array means that parse has already run.
        /// </summary>
        string[] hardenConsumeArr = new string[0];
        /// <summary>
        /// Signature positions parsed by InitSignRpDic and walked by CheckAllSignRp.
        /// </summary>
        private int[] posArr;
        /// <summary>
        /// The five inner keys each equipRpDic entry gets; the checks below write 104801 (level
        /// up), 104802 (compose), 1054 (gem), 104803 (harden) and 104804 (signature).
        /// </summary>
        private int[] systemTypeArr = new int[] { 104801, 104802, 104803, 1054, 104804 };
        
        /// <summary>
        /// These position lists are filled once by SetSystemPos. allPosList is their union without
        /// duplicates and is the list CheckEquipSystemRp2 iterates.
        /// </summary>
        List<int> canLvUpList = new List<int>();
        List<int> canHardenList = new List<int>();
        List<int> canSignaList = new List<int>();
        List<int> canInlayGemList = new List<int>();
        List<int> allPosList = new List<int>();
        /// <summary>
        /// Compose candidates: cleared at the start of CheckEquipSystemRp2, filled with bag
        /// equipment that has a fusion row, then extended by CheckComposeRp with equipped role and
        /// horse items.
        /// </summary>
        List<InterMsg.InterItem> equipInBagList = new List<InterMsg.InterItem>();

        /// <summary>
        /// Last received full messages, kept so UpdateAllSignatureData and UpdateAllHardenData can
        /// be called with a null stream to reapply them later.
        /// </summary>
        S_C_EquipSignatureData signInfo = null;
        S_C_AllHardenData allHardenInfo = null;
        /// <summary>
        /// Set when any compose candidate qualifies during CheckComposeRp; reset at the start of
        /// each run.
        /// </summary>
        private bool isCompoundRp = false;   //合成系统红点

        /// <summary>
        /// Loaded lazily from EquipPublicDB row 1 by whichever method needs it first and then
        /// shared.
        /// </summary>
        private EquipPublicDB pubDB = null;
        /// <summary>
        /// Built by CheckGemRedPoint: the key is an equipment position and the value lists the gem
        /// subtypes that may be inlaid there.
        /// </summary>
        Dictionary<int, List<int>> genInfoList = new Dictionary<int, List<int>>();//key:宝石类型  value:镶嵌位置列表

        /// <summary>
        /// 检测装备系统红点
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator InitSystemRp()
        {
            // Runs as a Unity coroutine, so the caller must start it; the single cached wait
            // delays the first red-point build by one yield.
            yield return WaitForSecondsCache.WaitForSeconds_01;
            InitRpDic();
        }

        /// <summary>
        /// 初始化字典
        /// </summary>
        private void InitRpDic()
        {
            // The dictionary is built only on the first call: every role equipment position gets
            // all five system keys set to false. Positions outside roleEquipPos get entries only
            // later, from the harden and compose checks.
            if (equipRpDic.Count == 0)
            {
                for (int i = 0; i < EquipUtil.roleEquipPos.Length; i++)
                {
                    int pos = EquipUtil.roleEquipPos[i];
                    if (!equipRpDic.ContainsKey(pos))
                    {
                        equipRpDic.Add(pos, new Dictionary<int, bool>());
                    }

                    for (int j = 0; j < systemTypeArr.Length; j++)
                    {
                        if (!equipRpDic[pos].ContainsKey(systemTypeArr[j]))
                        {
                            equipRpDic[pos].Add(systemTypeArr[j], false);
                        }
                        else
                        {
                            equipRpDic[pos][systemTypeArr[j]] = false;
                        }
                    }
                }
            }

            // SetSystemPos returns early once its lists are filled, so repeated InitRpDic calls
            // only redo the red-point pass.
            SetSystemPos();
            CheckEquipSystemRp2();
        }

        private int GetHardenDBKey(int level, int progress)
        {
            // Packs level and progress into one harden table key, e.g. level 3, progress 25 gives
            // 3025; keys stay unique only while progress is below 1000.
            return level * 1000 + progress;
        }

        /// <summary>
        /// 检测装备系统红点情况
        /// </summary>
        public void CheckEquipSystemRp2()
        {
            // The compose pass below rebuilds this list from scratch, so earlier candidates must
            // not linger.
            equipInBagList.Clear();
            int pos = -1;
            bool isLevelUpRp = false;
            bool isGemRp = false;
            bool isSignRp = false;
            bool isHardenRp = false;

            // Parsed only once. When reached through InitRpDic, this runs after SetHardenConsum,
            // so these ';'-separated config IDs replace the harden-table IDs for non-horse
            // positions. If the config is missing, the method returns before changing any flag or
            // sending a refresh.
            if (hardenConsumeArr.Length == 0)
            {
                string hardenConsumeStr = Global.GetGlobalConfig("HARDEN_CONSUME");
                if (string.IsNullOrEmpty(hardenConsumeStr))
                {
                    return;
                }
                hardenConsumeArr = hardenConsumeStr.Split(';');
                for (int i = 0; i < hardenConsumeArr.Length; i++)
                {
                    hardenConsume[i] = int.Parse(hardenConsumeArr[i]);
                }
            }

            // allPosList is empty until SetSystemPos has run, so calling this before InitRpDic
            // skips every per-position check.
            for (int i = 0; i < allPosList.Count; i++)
            {
                pos = allPosList[i];
                // Positions with nothing equipped are skipped and keep whatever flags they had
                // before.
                if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                {
                    InterMsg.InterItem eqpInterItem = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;
                    bool result = false;
                    int ifUid = (int)UiOpenKey.Inlay;
                    // The gem check runs only when the inlay UI is open and the position allows
                    // gems. CheckGemRedPoint writes the 1054 flag, which is then read back to
                    // build the total.
                    if (SystemOpenUtil.CheckUIDOpen(ifUid.ToString()) && canInlayGemList.Contains(pos))
                    {
                        CheckGemRedPoint(eqpInterItem);
                        if (equipRpDic[pos][1054])
                        {
                            isGemRp = true;
                        }
                    }

                    ifUid = (int)UiOpenKey.Advance;
                    if (SystemOpenUtil.CheckUIDOpen(ifUid.ToString()) && canLvUpList.Contains(pos))
                    {
                        EquipUpLevelDB eqpUpLvDB = JsonDB.Get_EquipUpLevelDB(eqpInterItem.mTypeID);
                        if (eqpUpLvDB != null)
                        {
                            // No red point when the table has no replacement equipment
                            // (_replaceEqpId 0) or the equipment's need level is not below the
                            // character level; otherwise every consume entry must be affordable.
                            if (eqpUpLvDB._replaceEqpId == 0 || eqpInterItem._DB._need_level >= Global.mInterClient.mMainCharacter.mLevel)
                            {
                                equipRpDic[pos][104801] = false;
                            }
                            else
                            {
                                result = true;
                                for (int k = 0; k < eqpUpLvDB._upLevelConsume.Length; k++)
                                {
                                    int itemID = eqpUpLvDB._upLevelConsume[k]._key;
                                    int itemNum = eqpUpLvDB._upLevelConsume[k]._value;

                                    // Once one consume entry is short, result stays false for the
                                    // rest of the loop; e.g. with two entries and the first short,
                                    // the flag ends false.
                                    result = result && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemID, itemNum, false, false);
                                }
                                equipRpDic[pos][104801] = result;
                            }

                            if (result)
                            {
                                isLevelUpRp = true;
                            }
                        }
                    }

                    result = false;
                    ifUid = (int)UiOpenKey.Signature;
                    if (SystemOpenUtil.CheckUIDOpen(ifUid.ToString()) && canSignaList.Contains(pos))
                    {
                        // Scans bag souls that fit this equipment position and the character
                        // level. If the position already holds a soul, a bag soul counts only when
                        // its _soulPower is higher; the scan stops at the first soul that
                        // qualifies.
                        foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                        {
                            if (itemData._DB!=null&&itemData._DB._sub_type == (int)InterMsg.InterItemDef.SubType.SignatureSoul)
                            {
                                EquipSignatureDB eqpSignDB = JsonDB.Get_EquipSignatureDB(itemData._DB._item_id);
                                if (itemData._DB._need_level <= Global.mInterClient.mMainCharacter.mLevel && (eqpSignDB._eqpDressPos == eqpInterItem.mPosition))
                                {
                                    if (signatureNodeDic.ContainsKey(pos))
                                    {
                                        EquipSignatureDB equipSignDB = JsonDB.Get_EquipSignatureDB(signatureNodeDic[pos].nSoulId);
                                        result = eqpSignDB._soulPower > equipSignDB._soulPower ? true : false;
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                }
                                if (result)
                                {
                                    if (isSignRp)
                                    {
                                        break;
                                    }
                                    isSignRp = true;
                                    break;
                                }

                            }
                        }
                        // Written whenever the signature system is open for the position, so a
                        // false result clears an old flag.
                        equipRpDic[pos][104804] = result;
                    }

                    result = false;
                    ifUid = (int)UiOpenKey.Harden;
                    if (SystemOpenUtil.CheckUIDOpen(ifUid.ToString()) && canHardenList.Contains(pos))
                    {
                        // The harden table row comes from the current level and progress. The flag
                        // needs both enough materials (CheckHardenLv) and a row with a _nextId
                        // above zero, meaning a further step exists.
                        int[] tempIntArr = EquipUtil.GetEquipHardenLvAndProgress(eqpInterItem.mPosition);
                        int hardenLv = tempIntArr[0];
                        int progress = tempIntArr[1];
                        EquipHardenDB hardenDB = JsonDB.Get_EquipHardenDB(GetHardenDBKey(hardenLv, progress));
                        result = CheckHardenLv(hardenLv, eqpInterItem.mPosition) && hardenDB._nextId > 0;
                        // Horse positions and others outside roleEquipPos may have no entry yet;
                        // the indexer below then adds the 104803 key to the new inner dictionary.
                        if (!equipRpDic.ContainsKey(pos))
                        {
                            equipRpDic.Add(pos, new Dictionary<int, bool>());
                        }
                        equipRpDic[pos][104803] = result;

                        if (result)
                        {
                            isHardenRp = true;
                        }
                    }
                }
            }

            int fusingIfiD = (int)UiOpenKey.Compose;
            if (SystemOpenUtil.CheckUIDOpen(fusingIfiD.ToString()))
            {
                // Only bag equipment that has a fusion row becomes a compose candidate;
                // CheckComposeRp appends the equipped ones and writes the 104802 total itself.
                foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                {
                    if (InterMsg.InterItemDef.IsEquip(itemData.mTypeID) && JsonDB.Get_EquipFusionDB(itemData.mTypeID) != null)
                    {
                        equipInBagList.Add(itemData);
                    }
                }
                CheckComposeRp();
            }

            // Each total is 1 if any position set its flag in this pass, else 0. The compose total
            // is written only when the compose UI is open, and otherwise keeps its old value.
            Global.mInterClient.mRedPointDic[104801] = isLevelUpRp ? 1 : 0;
            Global.mInterClient.mRedPointDic[1054] = isGemRp ? 1 : 0;
            Global.mInterClient.mRedPointDic[104804] = isSignRp ? 1 : 0;
            Global.mInterClient.mRedPointDic[104803] = isHardenRp ? 1 : 0;

            // Tells listeners to redraw red points after all totals are stored.
            MsgDispatch.SendMsg(LocalMsgType.FRESH_RED_POINT, null, true);
        }

        /// <summary>
        /// 设置功能位置
        /// </summary>
        void SetSystemPos()
        {
            // A non-empty canLvUpList marks the lists as already built. If pubDB cannot be loaded,
            // the lists stay empty and the next call tries again.
            if (canLvUpList.Count > 0)
            {
                return;
            }

            if (pubDB == null)
            {
                pubDB = JsonDB.Get_EquipPublicDB(1);
            }

            if (pubDB != null)
            {
                // Position strings are ';'-separated integers, e.g. "1;2;5" adds 1, 2 and 5 here
                // and to allPosList if new. int.Parse throws on an empty segment such as one after
                // a trailing ';'.
                string[] strPosArr = pubDB._canHardenPos.Split(';');
                int intPos = 0;
                int i = 0;
                for (i = 0; i < strPosArr.Length; i++)
                {
                    intPos = int.Parse(strPosArr[i]);
                    canHardenList.Add(intPos);
                    if (!allPosList.Contains(intPos))
                    {
                        allPosList.Add(intPos);
                    }

                }
                strPosArr = pubDB._canSignatureDressPos.Split(';');

                for (i = 0; i < strPosArr.Length; i++)
                {
                    intPos = int.Parse(strPosArr[i]);
                    canSignaList.Add(intPos);
                    if (!allPosList.Contains(intPos))
                    {
                        allPosList.Add(intPos);
                    }
                }
                strPosArr = pubDB._canInlayGemPos.Split(';');
                for (i = 0; i < strPosArr.Length; i++)
                {
                    intPos = int.Parse(strPosArr[i]);
                    canInlayGemList.Add(intPos);
                    if (!allPosList.Contains(intPos))
                    {
                        allPosList.Add(intPos);
                    }
                }

                // Level up uses the first 12 entries of roleEquipPos, so that array must hold at
                // least 12 positions.
                for (i = 0; i < 12; i++)
                {
                    intPos = EquipUtil.roleEquipPos[i];
                    canLvUpList.Add(intPos);
                    if (!allPosList.Contains(intPos))
                    {
                        allPosList.Add(intPos);
                    }
                }

                // Runs only after pubDB is known non-null; CheckHardenLv relies on the consume
                // arrays filled here.
                SetHardenConsum();
            }
        }

        /// <summary>
        /// 初始化装备淬炼消耗信息
        /// </summary>
        void SetHardenConsum()
        {
            // Reads harden table row 1. Both consume strings are '|'-separated "id*count" entries
            // and only the ID before '*' is kept, e.g. "201*5|202*3" stores 201 and 202.
            EquipHardenDB hardenDBData = JsonDB.Get_EquipHardenDB(1);
            string[] consumeArr = hardenDBData._consume.Split('|');
            for (int i = 0; i < consumeArr.Length; i++)
            {
                string[] strGold = consumeArr[i].Split('*');
                hardenConsume[i] = int.Parse(strGold[0]);
            }

            consumeArr = hardenDBData._mountConsume.Split('|');
            for (int i = 0; i < consumeArr.Length; i++)
            {
                string[] mstrGold = consumeArr[i].Split('*');
                MounthardenConsume[i] = int.Parse(mstrGold[0]);
            }
        }

        /// <summary>
        /// 检测宝石系统红点情况
        /// </summary>
        void CheckGemRedPoint(InterMsg.InterItem interItem)
        {
            // Returns without touching the 1054 flag whenever the item's mPosition is positive, so
            // for those items the flag read by the caller keeps its earlier value.
            if (interItem.mPosition > 0)
            {
                return;
            }

            if (pubDB == null)
            {
                pubDB = JsonDB.Get_EquipPublicDB(1);
            }
            if (pubDB == null)
            {
                return;
            }
            // Built once from _inlayCanDressPos, whose '|' groups read "subtype;pos;pos...". For
            // example "3;1;2" adds subtype 3 to positions 1 and 2.
            if (genInfoList.Count <= 0)
            {
                string[] genInfoArr = pubDB._inlayCanDressPos.Split('|');
                foreach (var info in genInfoArr)
                {
                    string[] subInfo = info.Split(';');
                    int subtype = int.Parse(subInfo[0]);
                    for (int i = 1; i < subInfo.Length; i++)
                    {
                        int pos = int.Parse(subInfo[i]);
                        if (!genInfoList.ContainsKey(pos))
                        {
                            genInfoList.Add(pos, new List<int>());
                        }
                        genInfoList[pos].Add(subtype);
                    }
                }
            }

            #region 装备红点
            // Keeps each hole rule "quality;holeCount" whose quality the equipment reaches, first
            // one per quality. Only the number of kept rules is compared below, e.g. rules for
            // qualities 1, 3 and 5 with equipment quality 3 give a count of 2.
            string[] inlayHoleOpenRuleArr = pubDB._inlayHoleOpenRule.Split('|');
            Dictionary<int, int> openRuleDic = new Dictionary<int, int>();
            for (int i = 0; i < inlayHoleOpenRuleArr.Length; i++)
            {
                string[] ruleArr = inlayHoleOpenRuleArr[i].Split(';');
                int quality = ruleArr[0].AFToInt(0);
                int holeCount = ruleArr[1].AFToInt(0);
                if (!openRuleDic.ContainsKey(quality) && interItem._DB != null && interItem._DB._quality >= quality)
                {
                    openRuleDic.Add(quality, holeCount);
                }
            }
            InterMsg.EquipGemInfo gemInfo = null;
            // Cleared first so each early return below only ever sets it true; this indexer throws
            // if the position has no equipRpDic entry.
            equipRpDic[interItem.mPosition][1054] = false;
            if (Global.mInterClient.mMainCharacter.mEquipGemInfoDic.TryGetValue(interItem.mPosition, out gemInfo))
            {
                // emptyCount counts slots that already hold a gem (ID above 0).
                int emptyCount = 0;

                for (int i = 0; i < gemInfo.mGemItemIdList.Count; i++)
                {
                    if (gemInfo.mGemItemIdList[i] > 0)
                    {
                        emptyCount += 1;
                    }
                }
                // Fewer filled slots than qualifying rules: red if the bag has any gem whose
                // subtype is allowed at this position.
                if (emptyCount< openRuleDic.Count)
                {
                    foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                    {
                        if (itemData._DB!=null&& InterMsg.InterItemDef.IsGemStone(itemData.mTypeID) == true && genInfoList.ContainsKey(interItem.mPosition) && genInfoList[interItem.mPosition].Contains(itemData._DB._sub_type))
                        {
                            equipRpDic[interItem.mPosition][1054] = true;
                            return;
                        }
                    }
                }
                else
                {
                    // All counted holes filled: inlaid gems are grouped as subtype to list of
                    // phases. A bag gem of the same subtype with a higher phase than any inlaid
                    // one flags, e.g. inlaid phases 3 and 5 with a bag phase 4 flags because 4 >
                    // 3.
                    Dictionary<int, List<int>> typeLevelDic = new Dictionary<int, List<int>>();
                    for (int i = 0; i < gemInfo.mGemItemIdList.Count; i++)
                    {
                        if (gemInfo.mGemItemIdList[i] != 0)
                        {
                            itemdefDB gemDb = JsonDB.Get_itemdefDB(gemInfo.mGemItemIdList[i]);
                            if (gemDb != null)
                            {
                                if (!typeLevelDic.ContainsKey(gemDb._sub_type))
                                {
                                    typeLevelDic.Add(gemDb._sub_type, new List<int>() { gemDb._phase });
                                }
                                else
                                {
                                    typeLevelDic[gemDb._sub_type].Add(gemDb._phase);
                                }
                            }
                        }
                    }
                    foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                    {
                        if (itemData._DB!=null&&InterMsg.InterItemDef.IsGemStone(itemData.mTypeID) == true && typeLevelDic.ContainsKey(itemData._DB._sub_type))
                        {
                            for (int i = 0; i < typeLevelDic[itemData._DB._sub_type].Count; i++)
                            {
                                int phase = typeLevelDic[itemData._DB._sub_type][i];
                                if (itemData._DB._phase > phase)
                                {
                                    equipRpDic[interItem.mPosition][1054] = true;
                                    return;
                                }
                            }

                        }
                    }

                    // Otherwise red if the bag holds at least _need_num copies of any inlaid gem
                    // that has an auto-fusion row, meaning it could be merged upward.
                    for (int i = 0; i < gemInfo.mGemItemIdList.Count; i++)
                    {
                        int tempGemID = gemInfo.mGemItemIdList[i];
                        if (tempGemID != 0)
                        {
                            AutoFusionDB autoGemFusionData = JsonDB.Get_AutoFusionDB(tempGemID);
                            if (autoGemFusionData != null)
                            {
                                if (InterMsg.InterItemDef.GetItemNumInBag(tempGemID) >= autoGemFusionData._need_num)
                                {
                                    equipRpDic[interItem.mPosition][1054] = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // No gem record for this position: red only if at least one hole rule qualifies
                // and the bag holds an allowed gem for it.
                if (openRuleDic.Count > 0)
                {
                    foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                    {
                        if (itemData._DB!=null&&InterMsg.InterItemDef.IsGemStone(itemData.mTypeID) == true && genInfoList.ContainsKey(interItem.mPosition) && genInfoList[interItem.mPosition].Contains(itemData._DB._sub_type))
                        {
                            equipRpDic[interItem.mPosition][1054] = true;
                            return;
                        }
                    }
                }
            }
            #endregion
        }

        private bool CheckHardenLv(int lv, int pos)
        {
            int[] consumeArr;
            DBVector3[] perfectItemArr;
            // Horse positions use the mount perfect items and mount consumes. pubDB is non-null
            // here because canHardenList, which gates this call, is only filled after pubDB
            // loaded.
            if (EquipUtil.IsDressedInHorse(pos))
            {
                perfectItemArr = pubDB._MountHardenPerfectItem;
                consumeArr = MounthardenConsume;
            }
            else
            {
                perfectItemArr = pubDB._PlyHardenPerfectItem;
                consumeArr = hardenConsume;
            }

            // Each perfect item is (item ID, min level inclusive, max level exclusive). Owning one
            // whose range covers the level is enough, e.g. (id, 5, 10) at level 7 returns true.
            for (int i = 0; i < perfectItemArr.Length; i++)
            {
                int itemID = perfectItemArr[i]._value_x;
                int minHardenLv = perfectItemArr[i]._value_y;
                int maxHardenLv = perfectItemArr[i]._value_z;
                if (lv >= minHardenLv && lv < maxHardenLv && InterMsg.InterItemDef.GetItemNumInBag(itemID) > 0)
                {
                    return true;
                }
            }

            int count = 0;
            int startIndex = 0;
            // The level picks where the material sum starts: 0–6 from index 0, 7–9 from 1, 10–12
            // from 2, anything else (including negatives) from 3.
            if (lv >= 0 && lv <= 6)
            {
                startIndex = 0;
            }
            else if (lv > 6 && lv <= 9)
            {
                startIndex = 1;
            }
            else if (lv > 9 && lv <= 12)
            {
                startIndex = 2;
            }
            else
            {
                startIndex = 3;
            }

            // Adds bag counts of the materials from the start index to the end, e.g. level 8 sums
            // indices 1 to 3; a total of at least 20 flags.
            for (int i = startIndex; i < consumeArr.Length; i++)
            {
                count += InterMsg.InterItemDef.GetItemNumInBag(consumeArr[i]);
            }
            return count >= 20 ? true : false;
        }

        /// <summary>
        /// 检测装备合成红点情况
        /// </summary>
        private void CheckComposeRp()
        {
            // Both the total and the shared flag reset first, so a run with no qualifying
            // candidate clears an old compose red point.
            Global.mInterClient.mRedPointDic[104802] = 0;
            isCompoundRp = false;
            bool result = false;

            // Equipped role and horse items with a fusion row are added after the bag candidates,
            // so worn equipment is also checked.
            for (int i = 0; i < EquipUtil.roleEquipPos.Length; i++)
            {
                int pos = EquipUtil.roleEquipPos[i];
                if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                {
                    InterMsg.InterItem eqpInterItem = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;
                    if (JsonDB.Get_EquipFusionDB(eqpInterItem.mTypeID) != null)
                    {
                        equipInBagList.Add(eqpInterItem);
                    }
                }
            }

            for (int i = 0; i < EquipUtil.horseEquipPos.Length; i++)
            {
                int pos = EquipUtil.horseEquipPos[i];
                if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
                {
                    InterMsg.InterItem eqpInterItem = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;
                    if (JsonDB.Get_EquipFusionDB(eqpInterItem.mTypeID) != null)
                    {
                        equipInBagList.Add(eqpInterItem);
                    }
                }
            }

            // For each candidate, count bag items at another position that can be composed, share
            // its quality, and either match its need level or meet a candidate need level of 0.
            // The result is re-evaluated after each composable item and the scan stops once the
            // count reaches 3.
            for (int i = 0; i < equipInBagList.Count; i++)
            {
                int count = 0;
                result = false;

                InterMsg.InterItem eqpInterItem = equipInBagList[i];
                foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                {
                    if (eqpInterItem.mPosition != itemData.mPosition && InterMsg.InterItemDef.IsEquipCanCompose(itemData.mTypeID))
                    {
                        if (itemData._DB!=null&&eqpInterItem._DB!=null&&itemData._DB._quality == eqpInterItem._DB._quality)
                        {
                            if (eqpInterItem._DB._need_level == 0 || itemData._DB._need_level == eqpInterItem._DB._need_level)
                            {
                                if (JsonDB.Get_itemdefDB(itemData.mTypeID) != null)
                                {
                                    count++;
                                }
                            }
                        }
                        result = count >= 3 ? true: false;

                        if (result)
                        {
                            if (isCompoundRp)
                            {
                                break;
                            }
                            isCompoundRp = true;
                            break;
                        }
                    }
                }
                // Bag and horse positions may have no entry yet, so one is created before the
                // 104802 flag is stored.
                if (!equipRpDic.ContainsKey(eqpInterItem.mPosition))
                {
                    equipRpDic.Add(eqpInterItem.mPosition, new Dictionary<int, bool>());
                }
                equipRpDic[eqpInterItem.mPosition][104802] = result;
            }

            Global.mInterClient.mRedPointDic[104802] = isCompoundRp ? 1 : 0;
        }

        /// <summary>
        /// Uses the same soul test as the red-point pass but for one position and without the
        /// system-open or allowed-position checks. Weaker souls are skipped with continue and the
        /// first usable one returns true; an empty slot returns false.
        /// </summary>
        public bool CheckSignRp(int pos)
        {
            bool isSignRp = false;
            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
            {
                InterMsg.InterItem eqpInterItem = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;
                foreach (InterMsg.InterItem itemData in Global.mInterClient.BagItemDic.Values)
                {
                    if (itemData._DB != null && itemData._DB._sub_type == (int)InterMsg.InterItemDef.SubType.SignatureSoul)
                    {
                        EquipSignatureDB eqpSignDB = JsonDB.Get_EquipSignatureDB(itemData._DB._item_id);
                        if (eqpSignDB._eqpDressPos == eqpInterItem.mPosition && itemData._DB._need_level <= Global.mInterClient.mMainCharacter.mLevel)
                        {
                            if (signatureNodeDic.ContainsKey(pos))
                            {
                                EquipSignatureDB equipSignDB = JsonDB.Get_EquipSignatureDB(signatureNodeDic[pos].nSoulId);
                                if (eqpSignDB._soulPower <= equipSignDB._soulPower)
                                {
                                    continue;
                                }
                                isSignRp = true;

                                break;
                            }
                            
                            isSignRp = true;

                            break;
                        }
                    }
                }
            }

            return isSignRp;
        }

        /// <summary>
        /// Parses _canSignatureDressPos (';'-separated) into posArr. If pubDB cannot be loaded,
        /// posArr is left as it was.
        /// </summary>
        private void InitSignRpDic()
        {
            if (pubDB == null)
            {
                pubDB = JsonDB.Get_EquipPublicDB(1);
            }

            if (pubDB == null)
            {
                return;
            }
            string[] canSignaPos = pubDB._canSignatureDressPos.Split(';');
            posArr = new int[canSignaPos.Length];
            for (int i = 0; i < canSignaPos.Length; i++)
            {
                posArr[i] = canSignaPos[i].AFToInt(0);
            }
        }

        /// <summary>
        /// 检测装备御魂红点
        /// </summary>
        public Dictionary<int, bool> CheckAllSignRp()
        {
            // posArr is rebuilt only while signatureRpDic is empty, i.e. before the first pass
            // adds keys. Every position is recomputed on each call, and the same dictionary
            // instance is returned, so callers hold a live view.
            if (signatureRpDic.Count <= 0)
            {
                InitSignRpDic();
            }
            for (int i = 0; i < posArr.Length; i++)
            {
                var index = posArr[i];
                if (!signatureRpDic.ContainsKey(index))
                {
                    signatureRpDic.Add(index, false);
                }
                signatureRpDic[index] = CheckSignRp(index);
            }
            return signatureRpDic;
        }

        /// <summary>
        /// 收到装备进阶返回
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateEquipUpLevelResult(Stream stream)
        {
            // A pass-through handler with no local state: it deserializes the reply and broadcasts
            // it for the views to handle.
            S_C_EquipUpLevelResult data = Global.ProtoDeserialize<S_C_EquipUpLevelResult>(stream);

            MsgDispatch.SendMsg(EquipUpLevelResult, data);
        }

        /// <summary>
        /// 收到装备合成返回
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateEquipFusionResult(Stream stream)
        {
            // Same pass-through pattern for the fusion reply; red points are not recomputed here.
            S_C_EquipFusionResult data = Global.ProtoDeserialize<S_C_EquipFusionResult>(stream);

            MsgDispatch.SendMsg(EquipFusionResult, data);
        }

        /// <summary>
        /// 收到装备淬炼数据
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateAllHardenData(Stream stream = null)
        {
            // A null stream reuses the last stored message, so this can be called again once the
            // main character is known.
            if (stream != null)
            {
                allHardenInfo = Global.ProtoDeserialize<S_C_AllHardenData>(stream);
            }

            // Needs a client, a main character with an ID above 0, and a stored message; otherwise
            // nothing is cached or sent.
            if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mID > 0 && allHardenInfo != null)
            {
                // Data for the main character rebuilds hardenNodeDic; on duplicate positions the
                // first node wins. Data for another character goes into
                // Global.otherPlayerHardenNodeDic instead, under the same broadcast key.
                if (allHardenInfo.nTargetUIID == Global.mInterClient.mMainCharacter.mID)
                {
                    hardenNodeDic.Clear();
                    for (int i = 0; i < allHardenInfo.hardenList.Count; i++)
                    {
                        EquipSystem.HardenDataNode temp = allHardenInfo.hardenList[i];
                        if (!hardenNodeDic.ContainsKey(temp.nPos))
                        {
                            hardenNodeDic.Add(temp.nPos, temp);
                        }
                    }

                    MsgDispatch.SendMsg(EquipAllHardenData, allHardenInfo);
                }
                else
                {
                    Global.otherPlayerHardenNodeDic.Clear();
                    for (int i = 0; i < allHardenInfo.hardenList.Count; i++)
                    {
                        EquipSystem.HardenDataNode temp = allHardenInfo.hardenList[i];
                        if (!Global.otherPlayerHardenNodeDic.ContainsKey(temp.nPos))
                        {
                            Global.otherPlayerHardenNodeDic.Add(temp.nPos, temp);
                        }
                    }

                    MsgDispatch.SendMsg(EquipAllHardenData, allHardenInfo);
                }
            }
        }

        /// <summary>
        /// 装备淬炼结果
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateHardenResult(Stream stream)
        {
            S_C_HardenResult hardenResult = Global.ProtoDeserialize<S_C_HardenResult>(stream);
            // Only nResult above 0 updates the cache at hardenData.nPos. The reply is broadcast
            // either way, so views also see failures.
            if (hardenResult.nResult > 0)
            {
                int pos = hardenResult.hardenData.nPos;
                if (hardenNodeDic.ContainsKey(pos))
                {
                    hardenNodeDic[pos] = hardenResult.hardenData;
                }
                else
                {
                    hardenNodeDic.Add(pos, hardenResult.hardenData);
                }
            }

            MsgDispatch.SendMsg(EquipHardenResult, hardenResult);
        }

        /// <summary>
        /// 获取装备的御魂数据
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateAllSignatureData(Stream stream = null)
        {
            // Same reuse-on-null pattern as UpdateAllHardenData, keyed by nDressPos. Own data
            // feeds signatureNodeDic, which both signature red-point checks compare against.
            if (stream != null)
            {
                signInfo = Global.ProtoDeserialize<S_C_EquipSignatureData>(stream);
            }

            if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null && Global.mInterClient.mMainCharacter.mID > 0 && signInfo != null)
            {
                if (signInfo.nTargetUIID == Global.mInterClient.mMainCharacter.mID)
                {
                    signatureNodeDic.Clear();
                    for (int i = 0; i < signInfo.list.Count; i++)
                    {
                        EquipSystem.EquipSignatureNode temp = signInfo.list[i];
                        if (!signatureNodeDic.ContainsKey(temp.nDressPos))
                        {
                            signatureNodeDic.Add(temp.nDressPos, temp);
                        }
                    }

                    MsgDispatch.SendMsg(EquipAllSignatureData, signInfo);
                }
                else
                {
                    Global.otherPlayerSignatureNodeDic.Clear();
                    for (int i = 0; i < signInfo.list.Count; i++)
                    {
                        EquipSystem.EquipSignatureNode temp = signInfo.list[i];
                        if (!Global.otherPlayerSignatureNodeDic.ContainsKey(temp.nDressPos))
                        {
                            Global.otherPlayerSignatureNodeDic.Add(temp.nDressPos, temp);
                        }
                    }

                    MsgDispatch.SendMsg(EquipAllSignatureData, signInfo);
                }
            }
        }

        /// <summary>
        /// 装备更新御魂数据
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateSignatureData(Stream stream)
        {
            EquipSystem.S_C_SignatureResult Result = Global.ProtoDeserialize<EquipSystem.S_C_SignatureResult>(stream);
            // The cache changes only when nResult is exactly 1. The message is broadcast even when
            // deserialization gave null or the result failed.
            if (Result != null && Result.nResult == 1)
            {
                if (signatureNodeDic.ContainsKey(Result.data.nDressPos))
                {
                    signatureNodeDic[Result.data.nDressPos] = Result.data;
                }
                else
                {
                    signatureNodeDic.Add(Result.data.nDressPos, Result.data);
                }
            }

            MsgDispatch.SendMsg(EquipUpdateSignatureData, Result);
        }

        /// <summary>
        /// 装备镶嵌/卸下宝石
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateStoneInlayMainInfo(Stream stream)
        {
            // No local cache is touched here, so gem red points stay as they were until the next
            // CheckEquipSystemRp2.
            Msg_S2C_StoneInlay_Update_Main_Info result = Global.ProtoDeserialize<Msg_S2C_StoneInlay_Update_Main_Info>(stream);
            MsgDispatch.SendMsg(EquipUpdateStoneInlayMainInfo, result);
        }

        /// <summary>
        /// 一键合成宝石结果
        /// </summary>
        /// <param name="stream"></param>
        public void UpdateOnekeyComposeStoneResult(Stream stream)
        {
            // A pass-through broadcast for the one-key gem fusion reply.
            Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result data = Global.ProtoDeserialize<Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result>(stream);
            MsgDispatch.SendMsg(OneKeyComposeStoneResult, data);
        }

        public void UpdateCapeCultureResult(Stream stream)
        {
            // A pass-through broadcast for the cape culture reply.
            S_C_CapeCultureResult result = Global.ProtoDeserialize<S_C_CapeCultureResult>(stream);
            MsgDispatch.SendMsg(EquipCapeCultureResult, result);
        }

        /// <summary>
        /// Last cape state stored by NoticeCapeIsHide; the GetCapeState property reads it and also
        /// lets callers overwrite it.
        /// </summary>
        private int capeState = 0;
        public int GetCapeState
        {
            get
            {
                return capeState;
            }
            set
            {
                capeState = value;
            }
        }

        public void NoticeCapeIsHide(Stream stream)
        {
            // Only stores nState; no message is broadcast, so views must read GetCapeState
            // themselves.
            var result = Global.ProtoDeserialize<S_C_CapeHide>(stream);
            GetCapeState = result.nState;
        }


        public void RequestHideOrShowCape()
        {
            // Sends message 144 to the "EquipSystem" Lua side with an empty payload. capeState
            // changes only later, when NoticeCapeIsHide runs.
            Global.SendLuaMsg<string>("EquipSystem",144,"");
        }

        
    }
}
