/*
 * Defines protobuf-net message contracts for boss data. C_S_ReqBossInfo carries one nBossType.
 * S_C_BossInfo returns a list of BossInfoStu entries together with nBossType, nCurWeary and
 * nMaxWeary. C_S_EnterScene carries one nBossID. The classes hold no logic, and the ProtoMember
 * tag numbers, not the property names, define the wire format, so those numbers must stay stable.
 */
namespace SelfCommonBoss
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using XLua;

    /// <summary>
    /// Every member is IsRequired, so protobuf-net writes all three ints even when they are 0.
    /// TwosComplement is plain varint encoding, in which a negative value costs ten bytes.
    /// </summary>
    [Hotfix, Serializable, ProtoContract(Name="BossInfoStu")]
    public class BossInfoStu : IExtensible
    {
        private int _nBossID;
        private int _nReliveTime;
        private int _nIsRefresh;
        /// <summary>
        /// Created lazily through GetExtensionObject; holds fields read from the wire that this
        /// type does not declare, so they can be written back out.
        /// </summary>
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nBossID", DataFormat=DataFormat.TwosComplement)]
        public int nBossID
        {
            get
            {
                return this._nBossID;
            }
            set
            {
                this._nBossID = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nReliveTime", DataFormat=DataFormat.TwosComplement)]
        public int nReliveTime
        {
            get
            {
                return this._nReliveTime;
            }
            set
            {
                this._nReliveTime = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nIsRefresh", DataFormat=DataFormat.TwosComplement)]
        public int nIsRefresh
        {
            get
            {
                return this._nIsRefresh;
            }
            set
            {
                this._nIsRefresh = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible hook used by protobuf-net; with createIfMissing false it can return
        /// null when no unknown fields were stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Hotfix, Serializable, ProtoContract(Name="C_S_ReqBossInfo")]
    public class C_S_ReqBossInfo : IExtensible
    {
        private int _nBossType;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nBossType", DataFormat=DataFormat.TwosComplement)]
        public int nBossType
        {
            get
            {
                return this._nBossType;
            }
            set
            {
                this._nBossType = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Hotfix, Serializable, ProtoContract(Name="S_C_BossInfo")]
    public class S_C_BossInfo : IExtensible
    {
        /// <summary>
        /// Readonly with a getter only, so protobuf-net fills this same list when reading and
        /// appends items; merging a second message into an existing instance adds entries rather
        /// than replacing them.
        /// </summary>
        private readonly List<SelfCommonBoss.BossInfoStu> _BossInfo = new List<SelfCommonBoss.BossInfoStu>();
        private int _nBossType;
        private int _nCurWeary;
        private int _nMaxWeary;
        private IExtension extensionObject;

        /// <summary>
        /// Not required: an empty list writes nothing, and each BossInfoStu is written as its own
        /// length-prefixed field-1 sub-message.
        /// </summary>
        [ProtoMember(1, Name="BossInfo", DataFormat=DataFormat.Default)]
        public List<SelfCommonBoss.BossInfoStu> BossInfo
        {
            get
            {
                return this._BossInfo;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nBossType", DataFormat=DataFormat.TwosComplement)]
        public int nBossType
        {
            get
            {
                return this._nBossType;
            }
            set
            {
                this._nBossType = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nCurWeary", DataFormat=DataFormat.TwosComplement)]
        public int nCurWeary
        {
            get
            {
                return this._nCurWeary;
            }
            set
            {
                this._nCurWeary = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="nMaxWeary", DataFormat=DataFormat.TwosComplement)]
        public int nMaxWeary
        {
            get
            {
                return this._nMaxWeary;
            }
            set
            {
                this._nMaxWeary = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same wire shape as C_S_ReqBossInfo, one required int in field 1, so the bytes alone cannot
    /// show which of the two types was sent.
    /// </summary>
    [Hotfix, Serializable, ProtoContract(Name="C_S_EnterScene")]
    public class C_S_EnterScene : IExtensible
    {
        private int _nBossID;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nBossID", DataFormat=DataFormat.TwosComplement)]
        public int nBossID
        {
            get
            {
                return this._nBossID;
            }
            set
            {
                this._nBossID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
