/*
 * Declares the protobuf-net wire contracts for a red-packet feature: one message creates a packet
 * from a type, amount, count, text and config ID; one claims a packet by ID; others return a
 * packet list, a rank list, or a claim result with amount, sender and config. Each ProtoMember
 * number is the field's wire tag, so changing one breaks compatibility with the other end.
 * Required ints are always written, while optional ints sit in nullable fields that work with a
 * Specified flag and ShouldSerialize/Reset methods, so only fields that were set go on the wire.
 * Every class keeps an extension object so that fields it does not recognise survive a read and
 * re-write.
 */
using System;
using System.Collections.Generic;
using XLua;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Meta;

namespace RedPacket
{
    /// <summary>
    /// Two required ints only; both are written even when they are zero, because IsRequired is set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SendRedPacketPanelNode")]
    public class SendRedPacketPanelNode : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = @"nPacketType", DataFormat = DataFormat.TwosComplement)]
        public int nPacketType { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"nReduceTimes", DataFormat = DataFormat.TwosComplement)]
        public int nReduceTimes { get; set; }
        
        /// <summary>
        /// protobuf-net keeps fields with unknown tags here on read and writes them back on write,
        /// so data from a newer contract survives a round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply carrying a packet type, an optional level and remaining time, and a repeated list of
    /// sRedPacketMainInfo entries under tag 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_RedPacket_Answer_List")]
    public  class Msg_S2C_RedPacket_Answer_List : IExtensible
    {
        private int _nPacketType;

        /// <summary>
        /// The list must exist before deserialising, because packetList has no setter and
        /// protobuf-net adds decoded items to the existing instance.
        /// </summary>
        public Msg_S2C_RedPacket_Answer_List()
        {
            this._packetList = new List<sRedPacketMainInfo>();
        }
        [ProtoMember(1, IsRequired = true, Name = @"nPacketType", DataFormat = DataFormat.TwosComplement)]
        public int nPacketType
        {
            get
            {
                return this._nPacketType;
            }
            set
            {
                this._nPacketType = value;
            }
        }
        /// <summary>
        /// Null means the field was absent on the wire or never set, which is distinct from an
        /// explicit 0.
        /// </summary>
        private int? _nNeedLevel;

        /// <summary>
        /// Reads return 0 when the value is absent, so callers that need to tell absent from zero
        /// must check nNeedLevelSpecified instead.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"nNeedLevel", DataFormat = DataFormat.TwosComplement)]
        public int nNeedLevel
        {
            get
            {
                if (!this._nNeedLevel.HasValue)
                {
                    return 0;
                }
                return this._nNeedLevel.Value;
            }
            set
            {
                this._nNeedLevel = new int?(value);
            }
        }
        /// <summary>
        /// Hidden from XML serialisation and property grids; it is a presence flag for the wire
        /// format, not data.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool nNeedLevelSpecified
        {
            get
            {
                return this._nNeedLevel != null;
            }
            set
            {
                // Acts only when the requested state differs from the current one; asking for the
                // state it already has is a no-op.
                if (value == (this._nNeedLevel == null))
                {
                    // Turning the flag on stores the getter's value, which is 0 because the field
                    // was null, so setting it true yields an explicit 0. Turning it off clears a
                    // stored 7 back to null, and a later read returns 0.
                    this._nNeedLevel = (value ? new int?(this.nNeedLevel) : null);
                }
            }
        }
        /// <summary>
        /// protobuf-net finds this private method by name and writes tag 2 only when it returns
        /// true.
        /// </summary>
        private bool ShouldSerializenNeedLevel() => nNeedLevelSpecified;
        /// <summary>
        /// Called by name to reset the member, which clears it to absent rather than writing a
        /// zero.
        /// </summary>
        private void ResetnNeedLevel() => nNeedLevelSpecified = false;

        /// <summary>
        /// Same pattern as _nNeedLevel: absent reads as 0, and presence is tracked by
        /// nLeftTimeSpecified.
        /// </summary>
        private int? _nLeftTime;

        [ProtoMember(3, IsRequired = false, Name = @"nLeftTime", DataFormat = DataFormat.TwosComplement)]
        public int nLeftTime
        {
            get
            {
                if (!this._nLeftTime.HasValue)
                {
                    return 0;
                }
                return this._nLeftTime.Value;
            }
            set
            {
                this._nLeftTime = new int?(value);
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nLeftTimeSpecified
        {
            get
            {
                return this._nLeftTime != null;
            }
            set
            {
                // Setting true on an absent value stores 0; setting false drops any stored value.
                if (value == (this._nLeftTime == null))
                {
                    this._nLeftTime = (value ? new int?(this.nLeftTime) : null);
                }
            }
        }
        /// <summary>
        /// Tag 3 is written only when a value was set or decoded.
        /// </summary>
        private bool ShouldSerializenLeftTime() => nLeftTimeSpecified;
        private void ResetnLeftTime() => nLeftTimeSpecified = false;

        /// <summary>
        /// Readonly, so every instance owns exactly one list for its whole life, and callers fill
        /// it through the getter.
        /// </summary>
        private readonly List<sRedPacketMainInfo> _packetList;

        /// <summary>
        /// A repeated field with no IsRequired; an empty list writes no entries, and on read each
        /// entry is appended.
        /// </summary>
        [ProtoMember(4, Name = @"packetList", DataFormat = DataFormat.Default)]
        public List<sRedPacketMainInfo> packetList
        {
            get
            {
                return this._packetList;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply pairing a required packet type with a repeated list of sRedPacketRankInfo under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_RedPacket_Answer_Rank_Info")]
    public class Msg_S2C_RedPacket_Answer_Rank_Info : IExtensible
    {
        private int _nPacketType;
        /// <summary>
        /// Created in the constructor for the same reason as _packetList: the property has no
        /// setter, so decoded entries are appended to this instance.
        /// </summary>
        private readonly List<sRedPacketRankInfo> _rankList;

        public Msg_S2C_RedPacket_Answer_Rank_Info()
        {
            this._rankList = new List<sRedPacketRankInfo>();
        }


        [ProtoMember(1, IsRequired = true, Name = @"nPacketType", DataFormat = DataFormat.TwosComplement)]
        public int nPacketType
        {
            get
            {
                return this._nPacketType;
            }
            set
            {
                this._nPacketType = value;
            }
        }
        [ProtoMember(2, Name = @"rankList", DataFormat = DataFormat.Default)]
        public List<sRedPacketRankInfo> rankList
        {
            get
            {
                return this._rankList;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// All five fields are required, so each is always written, including a zero count or zero
    /// money.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_C2S_RedPacket_Notify_Add")]
    public class Msg_C2S_RedPacket_Notify_Add : IExtensible
    {
        private int _nPacketType;

        public Msg_C2S_RedPacket_Notify_Add()
        {
        }
        [ProtoMember(1, IsRequired = true, Name = @"nPacketType", DataFormat = DataFormat.TwosComplement)]
        public int nPacketType
        {
            get
            {
                return this._nPacketType;
            }
            set
            {
                this._nPacketType = value;
            }
        }

        private int _nTotalMoney;

        [ProtoMember(2, IsRequired = true, Name = @"nTotalMoney", DataFormat = DataFormat.TwosComplement)]
        public int nTotalMoney
        {
            get
            {
                return this._nTotalMoney;
            }
            set
            {
                this._nTotalMoney = value;
            }
        }

        private int _nCount;
        [ProtoMember(3, IsRequired = true, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
        public int nCount
        {
            get
            {
                return this._nCount;
            }
            set
            {
                this._nCount = value;
            }
        }

        private string _strContent;
        /// <summary>
        /// A required string; callers should assign it before sending, since the field defaults to
        /// null.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"strContent", DataFormat = DataFormat.Default)]
        public string strContent
        {
            get
            {
                return this._strContent;
            }
            set
            {
                this._strContent = value;
            }
        }

        private int _nCfgId;
        [ProtoMember(5, IsRequired = true, Name = @"nCfgId", DataFormat = DataFormat.TwosComplement)]
        public int nCfgId
        {
            get
            {
                return this._nCfgId;
            }
            set
            {
                this._nCfgId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Carries a single required packet ID as tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_C2S_RedPacket_Notify_Get")]
    public class Msg_C2S_RedPacket_Notify_Get : IExtensible
    {
        private int _nPacketID;

        public Msg_C2S_RedPacket_Notify_Get()
        {
        }
        [ProtoMember(1, IsRequired = true, Name = @"nPacketID", DataFormat = DataFormat.TwosComplement)]
        public int nPacketID
        {
            get
            {
                return this._nPacketID;
            }
            set
            {
                this._nPacketID = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply keyed by a required packet ID and a required sender string; money, packet type and
    /// config ID are optional and each has its own presence flag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_RedPacket_Answer_Get")]
    public class Msg_S2C_RedPacket_Answer_Get : IExtensible
    {
        private int _nPacketID;

        public Msg_S2C_RedPacket_Answer_Get()
        {
        }
        [ProtoMember(1, IsRequired = true, Name = @"nPacketID", DataFormat = DataFormat.TwosComplement)]
        public int nPacketID
        {
            get
            {
                return this._nPacketID;
            }
            set
            {
                this._nPacketID = value;
            }
        }

        /// <summary>
        /// Absent on the wire leaves this null, and nMoney then reads as 0, so a 0 from the getter
        /// alone does not say whether any amount was sent.
        /// </summary>
        private int? _nMoney;
        [ProtoMember(2, IsRequired = false, Name = @"nMoney", DataFormat = DataFormat.TwosComplement)]
        public int nMoney
        {
            get
            {
                if (!this._nMoney.HasValue)
                {
                    return 0;
                }
                return this._nMoney.Value;
            }
            set
            {
                this._nMoney = new int?(value);
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nMoneySpecified
        {
            get
            {
                return this._nMoney != null;
            }
            set
            {
                // Same toggle rule as the other flags: only a change of presence alters the field.
                if (value == (this._nMoney == null))
                {
                    this._nMoney = (value ? new int?(this.nMoney) : null);
                }
            }
        }
        /// <summary>
        /// Tag 2 is written only when nMoneySpecified is true.
        /// </summary>
        private bool ShouldSerializenMoney() => nMoneySpecified;
        private void ResetnMoney() => nMoneySpecified = false;

        private string _strSendRoleID;
        [ProtoMember(3, IsRequired = true, Name = @"strSendRoleID", DataFormat = DataFormat.Default)]
        public string strSendRoleID
        {
            get
            {
                return this._strSendRoleID;
            }
            set
            {
                this._strSendRoleID = value;
            }
        }

        /// <summary>
        /// Unlike the other messages, packet type is optional here, so a missing value reads as 0.
        /// </summary>
        private int? _nPacketType;
        [ProtoMember(4, IsRequired = false, Name = @"nPacketType", DataFormat = DataFormat.TwosComplement)]
        public int nPacketType
        {
            get
            {
                if (!this._nPacketType.HasValue)
                {
                    return 0;
                }
                return this._nPacketType.Value;
            }
            set
            {
                this._nPacketType = new int?(value);
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nPacketTypeSpecified
        {
            get
            {
                return this._nPacketType != null;
            }
            set
            {
                if (value == (this._nPacketType == null))
                {
                    this._nPacketType = (value ? new int?(this.nPacketType) : null);
                }
            }
        }
        private bool ShouldSerializenPacketType() => nPacketTypeSpecified;
        private void ResetnPacketType() => nPacketTypeSpecified = false;

        /// <summary>
        /// Optional config ID under tag 5; it reads as 0 when absent, so nCfgIdSpecified tells
        /// absent from an explicit 0.
        /// </summary>
        private int? _nCfgId;
        [ProtoMember(5, IsRequired = false, Name = @"nCfgId", DataFormat = DataFormat.TwosComplement)]
        public int nCfgId
        {
            get
            {
                if (!this._nCfgId.HasValue)
                {
                    return 0;
                }
                return this._nCfgId.Value;
            }
            set
            {
                this._nCfgId = new int?(value);
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nCfgIdSpecified
        {
            get
            {
                return this._nCfgId != null;
            }
            set
            {
                if (value == (this._nCfgId == null))
                {
                    // Turning the flag on when absent stores 0; turning it off discards the stored
                    // config ID.
                    this._nCfgId = (value ? new int?(this.nCfgId) : null);
                }
            }
        }
        /// <summary>
        /// Together these two methods let protobuf-net skip tag 5 when it is unset and clear it on
        /// reset.
        /// </summary>
        private bool ShouldSerializenCfgId() => nCfgIdSpecified;
        private void ResetnCfgId() => nCfgIdSpecified = false;
     
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
