/*
 * Declares the S_C_HistoryMaxRankAwardPanel message, with two required int ranks and a repeated
 * list of sArenaAwardItemInfo. As in other contracts, each member calls its static delegate when
 * one is set and otherwise uses plain backing fields. The ranks have no Specified state, so they
 * are always written. The list has only a getter.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using System.Xml.Serialization;

namespace Arena
{
    [Serializable, ProtoContract(Name=@"S_C_HistoryMaxRankAwardPanel")]
    public class S_C_HistoryMaxRankAwardPanel : IExtensible
    {
        private IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nOldRank;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nOldRank;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nNewRank;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nNewRank;
        private static __XLua_Gen_Delegate2287 __Hotfix0_get_awardList;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_HistoryMaxRankAwardPanel()
        {
            if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);
        }
        private int _nOldRank;
        /// <summary>
        /// IsRequired true makes protobuf-net write this field even when its value is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"nOldRank", DataFormat = DataFormat.TwosComplement)]
        public int nOldRank
        {
            get => __Hotfix0_get_nOldRank != null ? __Hotfix0_get_nOldRank(this) : _nOldRank;
            set
            {
                if (__Hotfix0_set_nOldRank != null) __Hotfix0_set_nOldRank(this, value);
                else _nOldRank = value;
            }
        }
        private int _nNewRank;
        /// <summary>
        /// Same as nOldRank, so a rank of 0 reaches the receiver as an explicit zero.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"nNewRank", DataFormat = DataFormat.TwosComplement)]
        public int nNewRank
        {
            get => __Hotfix0_get_nNewRank != null ? __Hotfix0_get_nNewRank(this) : _nNewRank;
            set
            {
                if (__Hotfix0_set_nNewRank != null) __Hotfix0_set_nNewRank(this, value);
                else _nNewRank = value;
            }
        }
        /// <summary>
        /// The initializer runs before the constructor body, so this list is never null. With no
        /// setter, callers and the deserializer add to whatever list the getter returns instead of
        /// replacing it.
        /// </summary>
        private readonly List<sArenaAwardItemInfo> _awardList = new List<sArenaAwardItemInfo>();
        [ProtoMember(3, Name=@"awardList", DataFormat = DataFormat.Default)]
        public List<sArenaAwardItemInfo> awardList
        {
            get
            {
                // If the getter delegate returns another list, additions go to that list and
                // _awardList stays untouched.
                if (__Hotfix0_get_awardList != null)
                {
                    return __Hotfix0_get_awardList(this);
                }
                return _awardList;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
