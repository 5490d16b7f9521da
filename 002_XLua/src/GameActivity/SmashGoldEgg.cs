/*
 * Declares protobuf-net data contracts for a gold-egg activity and a luck-wheel record exchange.
 * Each class is a plain holder whose properties map to numbered protobuf fields. GoldEggInfo is
 * nested as repeated field 5 of S_2_C_SmashGoldEgg_Base_Data, and S_C_BigLuckWheelRecode holds
 * repeated RecordInfo entries. None of the classes has logic: protobuf-net reads the attributes to
 * serialize and deserialize, so the field numbers define the wire format, not the property names
 * or their order. Each class keeps an extension object so that fields it does not declare are kept
 * across a round trip.
 */
namespace GameActivity
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GoldEggInfo")]
    public partial class GoldEggInfo : global::ProtoBuf.IExtensible
    {
        
        private int _nIndex;
        /// <summary>
        /// Tag 1 with IsRequired makes protobuf-net write the value even when it is 0.
        /// TwosComplement encodes it as a plain varint, so 300 takes two bytes (AC 02) while any
        /// negative value, such as -1, takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return this._nIndex; }
            set { this._nIndex = value; }
        }
        private int _nState;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return this._nState; }
            set { this._nState = value; }
        }
        /// <summary>
        /// ItemNode is encoded with DataFormat.Default as a length-prefixed sub-message. Being a
        /// reference, it starts null, while the int fields start at 0.
        /// </summary>
        private CommonSpace.ItemNode _award;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CommonSpace.ItemNode award
        {
            get { return this._award; }
            set { this._award = value; }
        }
        /// <summary>
        /// Holds any fields whose tags are not 1 to 3, created only on demand, so such fields are
        /// carried along rather than dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation keeps this off the class's public members.
        /// Extensible.GetExtensionObject creates the store through the ref only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S_2_C_SmashGoldEgg_Base_Data")]
    public partial class S_2_C_SmashGoldEgg_Base_Data : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Tags 1 to 4 are all required ints, so all four are always written, even when a count or
        /// time is zero.
        /// </summary>
        private int _nRemainCount;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainCount
        {
            get { return this._nRemainCount; }
            set { this._nRemainCount = value; }
        }
        private int _nRechargeSum;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nRechargeSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRechargeSum
        {
            get { return this._nRechargeSum; }
            set { this._nRechargeSum = value; }
        }
        private int _nSingleRecharge;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nSingleRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSingleRecharge
        {
            get { return this._nSingleRecharge; }
            set { this._nSingleRecharge = value; }
        }
        private int _nRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return this._nRemainTime; }
            set { this._nRemainTime = value; }
        }
        /// <summary>
        /// Readonly and built up front, so the list is never null. Deserialization appends the
        /// decoded GoldEggInfo items into this same instance.
        /// </summary>
        private readonly System.Collections.Generic.List<GoldEggInfo> _eggList = new System.Collections.Generic.List<GoldEggInfo>();
        /// <summary>
        /// Repeated field without IsRequired: each element becomes its own tag-5 entry, so three
        /// eggs produce three length-prefixed records in list order, and an empty list emits no
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"eggList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GoldEggInfo> eggList
        {
            get { return this._eggList; }
        }
        
        /// <summary>
        /// Same pattern as eggList, using ItemNode values on tag 6. With no setter, callers change
        /// the contents with Clear and Add rather than assigning a new list.
        /// </summary>
        private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _awards = new System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CommonSpace.ItemNode> awards
        {
            get { return this._awards; }
        }
        
        /// <summary>
        /// Tag 7 is a length-prefixed UTF-8 string. It starts null, unlike the int fields.
        /// </summary>
        private string _strDesc;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"strDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDesc
        {
            get { return this._strDesc; }
            set { this._strDesc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C_S_SmashGoldEgg_Action")]
    public partial class C_S_SmashGoldEgg_Action : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// This is the only payload of this contract: a single required int on tag 1. Even index 0
        /// is sent explicitly, as the bytes 08 00 (key 1&lt;&lt;3|0, then value 0).
        /// </summary>
        private int _nIndex;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return this._nIndex; }
            set { this._nIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S_2_C_SmashGoldEgg_Action_Res")]
    public partial class S_2_C_SmashGoldEgg_Action_Res : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Tags are numbered per contract. Here nRemainCount is tag 2, while in
        /// S_2_C_SmashGoldEgg_Base_Data it is tag 1, so fields with equal names need not share
        /// numbers.
        /// </summary>
        private int _nIndex;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return this._nIndex; }
            set { this._nIndex = value; }
        }
        private int _nRemainCount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainCount
        {
            get { return this._nRemainCount; }
            set { this._nRemainCount = value; }
        }
        /// <summary>
        /// Required ItemNode on tag 3, encoded the same way as GoldEggInfo.award.
        /// </summary>
        private CommonSpace.ItemNode _award;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CommonSpace.ItemNode award
        {
            get { return this._award; }
            set { this._award = value; }
        }
        /// <summary>
        /// nSingleRecharge is tag 4 here but tag 3 in S_2_C_SmashGoldEgg_Base_Data. A reader must
        /// use each contract's own numbering.
        /// </summary>
        private int _nSingleRecharge;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nSingleRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSingleRecharge
        {
            get { return this._nSingleRecharge; }
            set { this._nSingleRecharge = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}


namespace GameActivity
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"C_S_BigLuckWheelRecode")]
    public partial class C_S_BigLuckWheelRecode : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Both ints on tags 1 and 2 are required, so the encoded message is never shorter than
        /// four bytes. For example, zeros for both give 08 00 10 00.
        /// </summary>
        private int _nRecodeType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nRecodeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRecodeType
        {
            get { return this._nRecodeType; }
            set { this._nRecodeType = value; }
        }
        private int _nIconId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIconId
        {
            get { return this._nIconId; }
            set { this._nIconId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"S_C_BigLuckWheelRecode")]
    public partial class S_C_BigLuckWheelRecode : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// nRecodeType keeps tag 1 here, the same as in C_S_BigLuckWheelRecode.
        /// </summary>
        private int _nRecodeType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nRecodeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRecodeType
        {
            get { return this._nRecodeType; }
            set { this._nRecodeType = value; }
        }
        /// <summary>
        /// RecordInfo entries are decoded on tag 2 into this pre-built list. An empty list is sent
        /// as no bytes, so a reader cannot tell it apart from a missing field.
        /// </summary>
        private readonly System.Collections.Generic.List<RecordInfo> _ListRecord = new System.Collections.Generic.List<RecordInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"ListRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<RecordInfo> ListRecord
        {
            get { return this._ListRecord; }
        }
        
        /// <summary>
        /// Extension store for tags other than 1 and 2, working as in the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
