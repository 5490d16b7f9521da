/*
 * Protobuf-net message contracts that are serialized and deserialized through their attributed
 * properties. C_S_SocialTalentGetAwards carries only an id. S_C_SocialTalentGetAwardsResult and
 * S_C_SocialTalentFinishTask share the same id-plus-state layout on tags 1 and 2.
 * S_C_SocialTalentAwardsPanel adds two counters and a repeated list of SocialTalentAwardNode
 * entries. Each class keeps its own extension store, so unknown fields survive a read and write
 * cycle.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity2
{
    /// <summary>
    /// 完成某个任务
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_SocialTalentFinishTask")]
    public class S_C_SocialTalentFinishTask : IExtensible
    {
        /// <summary>
        /// Backing field only; protobuf-net reads and writes through the attributed property below,
        /// so the field itself carries no attribute.
        /// </summary>
        private int _nId;

        /// <summary>
        /// Tag 1 is this value's identity on the wire and must match the peer's schema, while the
        /// property name can change freely. IsRequired makes protobuf-net write it even when it is
        /// 0. TwosComplement encodes it as a plain varint, where any negative number takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }

        private int _nState;

        [ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare, so data from a newer schema is kept
        /// after decoding and written back out.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Extensible.GetExtensionObject allocates the store in extensionObject only when
        /// createIfMissing is true; otherwise it returns the current value, which stays null until
        /// needed.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 展示面板的数据
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_SocialTalentAwardsPanel")]
    public class S_C_SocialTalentAwardsPanel : IExtensible
    {
        private int _remainTime;

        [ProtoMember(1, IsRequired = true, Name = @"remainTime", DataFormat = DataFormat.TwosComplement)]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }

        private int _nTotalPoint;
        
        [ProtoMember(2, IsRequired = true, Name = @"nTotalPoint", DataFormat = DataFormat.TwosComplement)]
        public int nTotalPoint
        {
            get { return _nTotalPoint; }
            set { _nTotalPoint = value; }
        }

        /// <summary>
        /// Readonly with no setter, so protobuf-net appends decoded entries to this same instance;
        /// decoding into a reused object adds to the old items instead of replacing them.
        /// </summary>
        private readonly List<SocialTalentAwardNode> _list = new List<SocialTalentAwardNode>();
        
        /// <summary>
        /// Repeated tag 3, written unpacked because the format is Default; an empty list puts
        /// nothing on the wire.
        /// </summary>
        [ProtoMember(3, Name = @"list", DataFormat = DataFormat.Default)]
        public List<SocialTalentAwardNode> list
        {
            get { return _list; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"C_S_SocialTalentGetAwards")]
    public class C_S_SocialTalentGetAwards : IExtensible
    {
        private int _nId;

        /// <summary>
        /// Same tag 1 varint layout as the nId of the other three messages in this file.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 领取奖励的结果
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_SocialTalentGetAwardsResult")]
    public class S_C_SocialTalentGetAwardsResult : IExtensible
    {
        private int _nId;

        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }

        private int _nState;

        [ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
