/*
 * Declares the protobuf-net contracts for a group of messages. sAttribute entries nest inside
 * singWashleSpiritNode, which S_C_WingWashSpiritPanel carries as a list and S_C_WashSpirit carries
 * as a single newInfo. C_S_UnlockAttrPos, C_S_WashSpirit and C_S_LockAttr are flat messages keyed
 * by nId. Optional scalar fields are backed by nullable ints, each paired with a Specified
 * property and ShouldSerialize and Reset methods, so an unset value stays off the wire instead of
 * being sent as zero. Every class keeps an extension object, so unrecognized fields survive a read
 * and rewrite.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using XLua;

namespace WingWashSpirit
{
    /// <summary>
    /// One attribute slot whose nPos, key, value and bLock are all required; value is a 64-bit
    /// varint, so a negative value costs ten bytes on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name="sAttribute")]
    public class sAttribute : IExtensible
    {
        private int _nPos;
        private int _key;
        private long _value;
        private bool _bLock;
        private IExtension extensionObject;
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="nPos", DataFormat=DataFormat.TwosComplement)]
        public int nPos
        {
            get => 
                this._nPos;
            set => 
                this._nPos = value;
        }
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="key", DataFormat=DataFormat.TwosComplement)]
        public int key
        {
            get => 
                this._key;
            set => 
                this._key = value;
        }
        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="value", DataFormat=DataFormat.TwosComplement)]
        public long value
        {
            get => 
                this._value;
            set => 
                this._value = value;
        }
        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="bLock", DataFormat=DataFormat.Default)]
        public bool bLock
        {
            get => 
                this._bLock;
            set => 
                this._bLock = value;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name="singWashleSpiritNode")]
    public class singWashleSpiritNode : IExtensible
    {
        private int _nId;
        private long _nCe;
        /// <summary>
        /// The list is readonly and never reassigned, so protobuf-net fills this same list when
        /// reading, and deserializing into an existing instance appends to the entries it already
        /// has.
        /// </summary>
        private readonly List<sAttribute> _attributeList = new List<sAttribute>();
        private int? _nModelId;
        private IExtension extensionObject;
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
        public int nId
        {
            get => 
                this._nId;
            set => 
                this._nId = value;
        }
        /// <summary>
        /// nCe is a long here, unlike the int nCe on S_C_OpenPanel.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="nCe", DataFormat=DataFormat.TwosComplement)]
        public long nCe
        {
            get => 
                this._nCe;
            set => 
                this._nCe = value;
        }
        [ProtoBuf.ProtoMember(3, Name="attributeList", DataFormat=DataFormat.Default)]
        public List<sAttribute> attributeList =>
            this._attributeList;
        /// <summary>
        /// Reading nModelId cannot tell unset from zero, since both return 0, so callers that must
        /// know whether the field was sent check nModelIdSpecified.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="nModelId", DataFormat=DataFormat.TwosComplement)]
        public int nModelId
        {
            get => 
                (this._nModelId ?? 0);
            // Any assignment, including 0, marks the field as specified.
            set => 
                this._nModelId = new int?(value);
        }
        [XmlIgnore, Browsable(false)]
        public bool nModelIdSpecified
        {
            get => 
                this._nModelId.HasValue;
            set
            {
                // Acts only when the requested state differs from the current one. For example,
                // with the field unset, setting true stores the current getter value, 0, so field
                // 4 is then written as 0; after nModelId = 7, setting false clears it back to null
                // and the getter returns 0 again.
                if (value == !this._nModelId.HasValue)
                {
                    this._nModelId = !value ? null : new int?(this.nModelId);
                }
            }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find ShouldSerialize and Reset methods by name,
        /// so renaming them or the property breaks the optional-field handling even though nothing
        /// here calls them.
        /// </summary>
        private bool ShouldSerializenModelId() => 
            this.nModelIdSpecified;
        private void ResetnModelId()
        {
            this.nModelIdSpecified = false;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// A repeated field 1 with no elements writes nothing, so an empty panel decodes to an empty
    /// list, never null, because the list is created with the object.
    /// </summary>
    [Serializable, ProtoContract(Name="S_C_WingWashSpiritPanel")]
    public class S_C_WingWashSpiritPanel : IExtensible
    {
        private readonly List<singWashleSpiritNode> _list = new List<singWashleSpiritNode>();
        private IExtension extensionObject;
        [ProtoBuf.ProtoMember(1, Name="list", DataFormat=DataFormat.Default)]
        public List<singWashleSpiritNode> list =>
            this._list;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a single required id and no other payload.
    /// </summary>
    [Serializable, ProtoContract(Name="C_S_UnlockAttrPos")]
    public class C_S_UnlockAttrPos : IExtensible
    {
        private int _nId;
        private IExtension extensionObject;
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
        public int nId
        {
            get => 
                this._nId;
            set => 
                this._nId = value;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// nId is required, while nUseItemId and nAutoBuy are optional and follow the same
    /// nullable-plus-Specified scheme as nModelId, so either one left unassigned is omitted rather
    /// than sent as 0.
    /// </summary>
    [Serializable, ProtoContract(Name="C_S_WashSpirit")]
    public class C_S_WashSpirit : IExtensible
    {
        private int _nId;
        private int? _nUseItemId;
        private int? _nAutoBuy;
        private IExtension extensionObject;
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
        public int nId
        {
            get => 
                this._nId;
            set => 
                this._nId = value;
        }
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="nUseItemId", DataFormat=DataFormat.TwosComplement)]
        public int nUseItemId
        {
            get => 
                (this._nUseItemId ?? 0);
            set => 
                this._nUseItemId = new int?(value);
        }
        [Browsable(false), XmlIgnore]
        public bool nUseItemIdSpecified
        {
            get => 
                this._nUseItemId.HasValue;
            set
            {
                // Follows the same toggle rule as nModelIdSpecified: setting true on an unset
                // field fixes it at 0, and setting false drops any stored value.
                if (value == !this._nUseItemId.HasValue)
                {
                    this._nUseItemId = !value ? null : new int?(this.nUseItemId);
                }
            }
        }
        private bool ShouldSerializenUseItemId() => 
            this.nUseItemIdSpecified;
        private void ResetnUseItemId()
        {
            this.nUseItemIdSpecified = false;
        }
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="nAutoBuy", DataFormat=DataFormat.TwosComplement)]
        public int nAutoBuy
        {
            get => 
                (this._nAutoBuy ?? 0);
            set => 
                this._nAutoBuy = new int?(value);
        }
        [Browsable(false), XmlIgnore]
        public bool nAutoBuySpecified
        {
            get => 
                this._nAutoBuy.HasValue;
            set
            {
                if (value == !this._nAutoBuy.HasValue)
                {
                    this._nAutoBuy = !value ? null : new int?(this.nAutoBuy);
                }
            }
        }
        /// <summary>
        /// protobuf-net consults this by name before writing field 3.
        /// </summary>
        private bool ShouldSerializenAutoBuy() => 
            this.nAutoBuySpecified;
        private void ResetnAutoBuy()
        {
            this.nAutoBuySpecified = false;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name="S_C_WashSpirit")]
    public class S_C_WashSpirit : IExtensible
    {
        private singWashleSpiritNode _newInfo;
        private IExtension extensionObject;
        /// <summary>
        /// A required nested node, so the whole singWashleSpiritNode, including its attribute list,
        /// is embedded as field 1.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="newInfo", DataFormat=DataFormat.Default)]
        public singWashleSpiritNode newInfo
        {
            get => 
                this._newInfo;
            set => 
                this._newInfo = value;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds three required ints, nType, nId and nPos; nPos has the same name as the slot field on
    /// sAttribute, but nothing in this code links the two.
    /// </summary>
    [Serializable, ProtoContract(Name="C_S_LockAttr")]
    public class C_S_LockAttr : IExtensible
    {
        private int _nType;
        private int _nId;
        private int _nPos;
        private IExtension extensionObject;
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
        public int nType
        {
            get => 
                this._nType;
            set => 
                this._nType = value;
        }
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
        public int nId
        {
            get => 
                this._nId;
            set => 
                this._nId = value;
        }
        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="nPos", DataFormat=DataFormat.TwosComplement)]
        public int nPos
        {
            get => 
                this._nPos;
            set => 
                this._nPos = value;
        }
        /// <summary>
        /// The same lazy unknown-field store as every other class here.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
