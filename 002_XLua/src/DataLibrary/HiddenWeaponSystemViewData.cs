/*
 * Keeps the client-side state of the hidden weapon system and exchanges requests and replies with
 * the server. Send_ methods post requests under ProtoName with opcodes 100 to 500. The Result_
 * handlers deserialize replies, patch openInfo and rebroadcast them through MsgDispatch under the
 * event-name constants. openInfo is the shared state: Result_OpenInfo has to run first, because
 * the other handlers and CheckHWRedPoint index into openInfo.list. CheckHWRedPoint compares table
 * costs with bag counts to set red-point flags per weapon in rpDic, and SetTypeNumDic counts
 * weapons per suit type into typeDic.
 */
namespace DataLibrary {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using XLua;
    
    public class HiddenWeaponSystemViewData : ModelBase {
        
        public const string ProtoName = "HiddenWeapon";
        
        public const string HiddenWeapon_OpenInfo = "HiddenWeapon_OpenInfo";
        
        public const string HiddenWeapon_Active = "HiddenWeapon_Active";
        
        public const string HiddenWeapon_Recast = "HiddenWeapon_Recast";
        
        public const string HiddenWeapon_Strengthen = "HiddenWeapon_Strengthen";
        
        public const string HiddenWeapon_Refine = "HiddenWeapon_Refine";
        
        public const string HiddenWeapon_ClickLeftItem = "HiddenWeapon_ClickLeftItem";
        
        public const string HiddenWeapon_ClickJump = "HiddenWeapon_ClickJump";
        
        public const string HiddenWeapon_ClickItem = "HiddenWeapon_ClickItem";
        
        /// <summary>
        /// Number of weapons in openInfo for each nSuitType; SetTypeNumDic rebuilds it.
        /// </summary>
        public Dictionary<int, int> typeDic;
        
        public Dictionary<int, Dictionary<int, Dictionary<int, int>>> suitAttriDic;
        
        public HiddenWeapon.S_C_HiddenWeaponPanel openInfo;
        
        /// <summary>
        /// Red-point flags keyed by weapon id, then by a fixed action key. CheckHWRedPoint creates
        /// it lazily and overwrites entries on each run without clearing, so ids no longer in
        /// openInfo keep their old flags.
        /// </summary>
        public Dictionary<int, Dictionary<int, bool>> rpDic;
        
        /// <summary>
        /// Total combat value (nAllCe) from the last panel reply; it is static, so every instance
        /// shares it.
        /// </summary>
        public static long allPower = 0L;
        
        /// <summary>
        /// True while the last panel or activation reply shows the player owning no weapon.
        /// </summary>
        public static bool canFree = true;
        
        /// <summary>
        /// Recomputes three flags for each listed weapon: recast, refine and strengthen. Each flag
        /// starts true or behind a gate and turns false at the first item the bag is short of. Once
        /// a flag is false its loop keeps counting but skips the lookups.
        /// </summary>
        public void CheckHWRedPoint() {
            int i = default(int);
            HiddenWeapon.HiddenWeaponInfo info = default(HiddenWeapon.HiddenWeaponInfo);
            bool canRecast = false;
            int id = default(int);
            hiddenWeapon_baseDB db = null;
            int j = default(int);
            int k = default(int);
            int recastNeed = default(int);
            int bagNum = default(int);
            bool canRefine = false;
            string[] array = null;
            int l = default(int);
            string[] array2 = null;
            int m = default(int);
            int refineNeed = default(int);
            int refineBagNum = default(int);
            int lastIndex = default(int);
            HiddenWeapon.superAttr superAttr = default(HiddenWeapon.superAttr);
            int superAttrId = default(int);
            int activeLevel = default(int);
            hiddenWeapon_superAttrDB db2 = default(hiddenWeapon_superAttrDB);
            bool canStrengthen = false;
            int n = default(int);
            int strengthenItemId = default(int);
            int strengthenNeed = default(int);
            if ((rpDic == null)) {
                this.rpDic = new Dictionary<int, Dictionary<int, bool>>();
            }
            for (i = 0; (i < this.openInfo.list.Count); i = (i + 1)) {
                info = this.openInfo.list[i];
                canRecast = true;
                id = info.nId;
                db = JsonDB.Get_hiddenWeapon_baseDB(id);
                // Recast is flagged only if the bag holds at least the needed count for every
                // recast cost pair; an empty cost array leaves it true.
                for (j = 0; (j < db._recast_consume.Length); j = (j + 1)) {
                    if (canRecast) {
                        k = db._recast_consume[j]._key;
                        recastNeed = db._recast_consume[j]._value;
                        bagNum = InterMsg.InterItemDef.GetItemNumInBag(k);
                        canRecast = (recastNeed <= bagNum);
                    }
                }
                if (!this.rpDic.ContainsKey(id)) {
                    this.rpDic.Add(id, new Dictionary<int, bool>());
                }
                this.rpDic[id][222603] = canRecast;
                // Refine is only considered while nSuitType is 0.
                canRefine = (info.nSuitType == 0);
                // GetConsumeInfo returns null past the last level, so a maxed nSuitLv is not
                // flagged.
                array = this.GetConsumeInfo(info.nSuitLv, db._quenching_consume);
                canRefine = (canRefine && (array != null));
                for (l = 0; (canRefine && (l < array.Length)); l = (l + 1)) {
                    if (canRefine) {
                        // Each entry has the form "itemId;count"; for example "5;6" means six of
                        // item 5 are needed. A malformed entry makes int.Parse throw.
                        array2 = array[l].Split(';');
                        m = int.Parse(array2[0]);
                        refineNeed = int.Parse(array2[1]);
                        refineBagNum = InterMsg.InterItemDef.GetItemNumInBag(m);
                        canRefine = (refineNeed <= refineBagNum);
                    }
                }
                this.rpDic[id][222604] = canRefine;
                // The last super attribute node sets the level cap; with an empty node list the
                // index is -1 and cannot be used.
                lastIndex = (info.superAttrNode.Count - 1);
                superAttr = info.superAttrNode[lastIndex];
                // The super attribute row id is the weapon id times 100 plus the node position;
                // for example, id 12 at position 3 gives 1203.
                superAttrId = ((id * 100) 
                            + superAttr.nPos);
                // If no row matches, the cap stays 0, no level is below it, and strengthen is
                // never flagged.
                activeLevel = 0;
                db2 = JsonDB.Get_hiddenWeapon_superAttrDB(superAttrId);
                if ((db2 != null)) {
                    activeLevel = db2._active_level;
                }
                canStrengthen = (info.nLevel < activeLevel);
                // The strengthen cost is looked up by the current nLevel in the same "#"-separated
                // format that refine uses.
                array = this.GetConsumeInfo(info.nLevel, db._strengthen_consume);
                canStrengthen = (canStrengthen && (array != null));
                for (n = 0; (canStrengthen && (n < array.Length)); n = (n + 1)) {
                    if (canStrengthen) {
                        array2 = array[n].Split(';');
                        strengthenItemId = int.Parse(array2[0]);
                        strengthenNeed = int.Parse(array2[1]);
                        bagNum = InterMsg.InterItemDef.GetItemNumInBag(strengthenItemId);
                        canStrengthen = (strengthenNeed < bagNum);
                    }
                }
                this.rpDic[id][222602] = canStrengthen;
            }
        }
        
        /// <summary>
        /// Picks one level's cost list from a table string. "#" splits levels, the text after the
        /// first "_" of the chosen level is kept, and "|" splits that text into item entries. For
        /// "a_1;2|3;4#b_5;6" and lv 1 the result is ["5;6"]; lv 2 or higher returns null. A level
        /// segment without "_" throws.
        /// </summary>
        public string[] GetConsumeInfo(int lv, string str) {
            string[] arr = str.Split('#');
            if ((lv >= arr.Length)) {
                return null;
            }
            string[] item = arr[lv].Split('_')[1].Split('|');
            return item;
        }
        
        /// <summary>
        /// Maps suit types 1 to 4 to small image names; any other type gets an empty string.
        /// </summary>
        public string GetSuitType(int type) {
            if ((type == 1)) {
                return "img_bys";
            }
            else {
                if ((type == 2)) {
                    return "img_fys";
                }
                else {
                    if ((type == 3)) {
                        return "img_hys";
                    }
                    else {
                        if ((type == 4)) {
                            return "img_lys";
                        }
                        else {
                            return "";
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same mapping as GetSuitType, for the large image names.
        /// </summary>
        public string GetSuitTypeBig(int type) {
            if ((type == 1)) {
                return "img_bys_1";
            }
            else {
                if ((type == 2)) {
                    return "img_fys_1";
                }
                else {
                    if ((type == 3)) {
                        return "img_hys_1";
                    }
                    else {
                        if ((type == 4)) {
                            return "img_lys_1";
                        }
                        else {
                            return "";
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// 打开界面
        /// </summary>
        public void Send_OpenInfo() {
            // Sends opcode 100 with an empty body; the other requests use 200 to 500 with a
            // serialized parameter object.
            Global.mInterClient.LuaMsg(HiddenWeaponSystemViewData.ProtoName, 100, "");
        }
        
        /// <summary>
        /// 激活某个隐藏武器
        /// </summary>
        public void Send_Active(int nId) {
            HiddenWeapon.C_S_HiddenWeapon_Active param = new HiddenWeapon.C_S_HiddenWeapon_Active();
            param.nId = nId;
            Global.SendLuaMsg<HiddenWeapon.C_S_HiddenWeapon_Active>(HiddenWeaponSystemViewData.ProtoName, 200, param);
        }
        
        /// <summary>
        /// 洗练
        /// </summary>
        /// <param name="nType">1突破洗练
        ///             2随机一条副属性 连锁洗练</param>
        public void Send_Recast(int nType, int nId) {
            HiddenWeapon.C_S_HiddenWeapon_Recast param = new HiddenWeapon.C_S_HiddenWeapon_Recast();
            param.nType = nType;
            param.nId = nId;
            Global.SendLuaMsg<HiddenWeapon.C_S_HiddenWeapon_Recast>(HiddenWeaponSystemViewData.ProtoName, 300, param);
        }
        
        /// <summary>
        /// 强化
        /// </summary>
        /// <param name="nAutoBuy">0不自动购买 1自动购买</param>
        public void Send_Strengthen(int nId, int nAutoBuy = 0) {
            HiddenWeapon.C_S_HiddenWeapon_Strengthen param = new HiddenWeapon.C_S_HiddenWeapon_Strengthen();
            param.nId = nId;
            param.nAutoBuy = nAutoBuy;
            Global.SendLuaMsg<HiddenWeapon.C_S_HiddenWeapon_Strengthen>(HiddenWeaponSystemViewData.ProtoName, 400, param);
        }
        
        /// <summary>
        /// 精炼
        /// </summary>
        /// <param name="nType">1部位精炼
        ///             2部位升级</param>
        /// <param name="nAutoBuy">0不自动购买
        ///             1自动购买</param>
        public void Send_Refine(int nType, int nId, int nAutoBuy = 0) {
            HiddenWeapon.C_S_HiddenWeapon_QuenChing param = new HiddenWeapon.C_S_HiddenWeapon_QuenChing();
            param.nType = nType;
            param.nId = nId;
            param.nAutoBuy = nAutoBuy;
            Global.SendLuaMsg<HiddenWeapon.C_S_HiddenWeapon_QuenChing>(HiddenWeaponSystemViewData.ProtoName, 500, param);
        }
        
        /// <summary>
        /// Rebuilds typeDic from openInfo.list, clearing and reusing the existing dictionary. For
        /// suit types [1, 1, 3] it ends as {1: 2, 3: 1}.
        /// </summary>
        private void SetTypeNumDic() {
            if ((typeDic == null)) {
                typeDic = new Dictionary<int, int>();
            }
            else {
                this.typeDic.Clear();
            }
            for (int i = 0; (i < this.openInfo.list.Count); i = (i + 1)) {
                int type = this.openInfo.list[i].nSuitType;
                if ((!this.typeDic.ContainsKey(type) == true)) {
                    this.typeDic.Add(type, 0);
                }
                int count = this.typeDic[type];
                this.typeDic[type] = (count + 1);
            }
        }
        
        public void Result_OpenInfo(Stream stream) {
            HiddenWeapon.S_C_HiddenWeaponPanel dbInfo = Global.ProtoDeserialize<HiddenWeapon.S_C_HiddenWeaponPanel>(stream);
            // openInfo is replaced before CheckHWRedPoint and SetTypeNumDic because both read
            // openInfo.list. Listeners receive the event only after all state is updated.
            this.openInfo = dbInfo;
            CheckHWRedPoint();
            canFree = ((dbInfo.list == null) 
                        || (dbInfo.list.Count == 0));
            allPower = dbInfo.nAllCe;
            SetTypeNumDic();
            AllaNor.MsgDispatch.SendMsg(HiddenWeaponSystemViewData.HiddenWeapon_OpenInfo, dbInfo, false);
        }
        
        public void Result_Active(Stream stream) {
            HiddenWeapon.S_C_HiddenWeapon_Active dbInfo = Global.ProtoDeserialize<HiddenWeapon.S_C_HiddenWeapon_Active>(stream);
            // Appends the newly activated weapon; rpDic and typeDic are not recomputed here.
            this.openInfo.list.Add(dbInfo.newInfo);
            canFree = ((this.openInfo.list == null) 
                        || (this.openInfo.list.Count == 0));
            AllaNor.MsgDispatch.SendMsg(HiddenWeaponSystemViewData.HiddenWeapon_Active, dbInfo, false);
        }
        
        public void Result_Recast(Stream stream) {
            HiddenWeapon.S_C_HiddenWeapon_Recast dbInfo = Global.ProtoDeserialize<HiddenWeapon.S_C_HiddenWeapon_Recast>(stream);
            // Only type 3 replies store state: the entry with the matching id is replaced and red
            // points are recomputed. Other types are only rebroadcast.
            if ((dbInfo.nType == 3)) {
                for (int i = 0; (i < this.openInfo.list.Count); i = (i + 1)) {
                    if ((this.openInfo.list[i].nId == dbInfo.newInfo.nId)) {
                        this.openInfo.list[i] = dbInfo.newInfo;
                        CheckHWRedPoint();
                    }
                }
            }
            AllaNor.MsgDispatch.SendMsg(HiddenWeaponSystemViewData.HiddenWeapon_Recast, dbInfo, false);
        }
        
        public void Result_Strengthen(Stream stream) {
            HiddenWeapon.S_C_HiddenWeapon_Strengthen dbInfo = Global.ProtoDeserialize<HiddenWeapon.S_C_HiddenWeapon_Strengthen>(stream);
            // Replaces the entry with the matching id; red points are not recomputed here.
            for (int i = 0; (i < this.openInfo.list.Count); i = (i + 1)) {
                if ((this.openInfo.list[i].nId == dbInfo.newInfo.nId)) {
                    this.openInfo.list[i] = dbInfo.newInfo;
                }
            }
            AllaNor.MsgDispatch.SendMsg(HiddenWeaponSystemViewData.HiddenWeapon_Strengthen, dbInfo, false);
        }
        
        public void Result_Refine(Stream stream) {
            HiddenWeapon.S_C_HiddenWeapon_QuenChing dbInfo = Global.ProtoDeserialize<HiddenWeapon.S_C_HiddenWeapon_QuenChing>(stream);
            // Refine patches suit exp and suit level in place. Only type 2 also changes nSuitType
            // and reruns CheckHWRedPoint.
            for (int i = 0; (i < this.openInfo.list.Count); i = (i + 1)) {
                if ((this.openInfo.list[i].nId == dbInfo.nId)) {
                    this.openInfo.list[i].nSuitExp = dbInfo.nSuitExp;
                    this.openInfo.list[i].nSuitLv = dbInfo.nSuitLv;
                    if ((dbInfo.nType == 2)) {
                        this.openInfo.list[i].nSuitType = dbInfo.nSuitType;
                        CheckHWRedPoint();
                    }
                }
            }
            // Runs after every refine because a type 2 reply can move a weapon to another suit
            // type.
            SetTypeNumDic();
            AllaNor.MsgDispatch.SendMsg(HiddenWeaponSystemViewData.HiddenWeapon_Refine, dbInfo, false);
        }
        
        public HiddenWeaponSystemViewData() {
        }
    }
}
