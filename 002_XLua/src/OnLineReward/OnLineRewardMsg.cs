/*
 * Declares a protobuf-net entry of three required integers and a message that carries a repeated
 * list of those entries. Entries are nested as length-prefixed sub-messages under tag 1, and both
 * classes keep unknown fields through their extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace OnLineReward
{
    [Serializable, ProtoContract(Name = @"sOnLineRewardInfo")]
    public class sOnLineRewardInfo : IExtensible
    {
        public sOnLineRewardInfo() {}
        
        private int _nIndex;
        /// <summary>
        /// All three members are required, so each is written even when 0, and every entry on the
        /// wire has the same three fields.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }
        private int _nState;
        [ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        private int _nCountTime;
        [ProtoMember(3, IsRequired = true, Name = @"nCountTime", DataFormat = DataFormat.TwosComplement)]
        public int nCountTime
        {
            get { return _nCountTime; }
            set { _nCountTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"Msg_S2C_OnLine_SendOnLineRewardAllInfo")]
    public class Msg_S2C_OnLine_SendOnLineRewardAllInfo : IExtensible
    {
        public Msg_S2C_OnLine_SendOnLineRewardAllInfo() {
            // Created up front because the property is get-only: decoding appends entries here, so
            // a message read from an empty payload yields an empty list, not null.
            this._OnLineRewardAllInfo = new List<sOnLineRewardInfo>();
        }
        
        private readonly List<sOnLineRewardInfo> _OnLineRewardAllInfo;
        [ProtoMember(1, Name = @"OnLineRewardAllInfo", DataFormat = DataFormat.Default)]
        public List<sOnLineRewardInfo> OnLineRewardAllInfo
        {
            get { return _OnLineRewardAllInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
