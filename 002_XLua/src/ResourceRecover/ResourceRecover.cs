/*
 * Declares protobuf-net message contracts: two messages carry only required integers, one carries
 * a single required bool, and one carries a repeated ResourceInfo list plus two optional integer
 * totals. Each class is encoded from its attribute metadata, where the ProtoMember number is the
 * wire tag. Renaming a property is harmless, but renumbering a tag breaks exchange with any peer
 * that uses the old numbers. Every class keeps fields it does not recognise in a lazily created
 * extension object, so they survive a decode and re-encode.
 */
namespace ResourceRecover
{
    using global::System;
    using global::System.IO;
    using global::System.Collections.Generic;
    using global::ProtoBuf;
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickGetSingleReward")]
    public partial class C_S_ClickGetSingleReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this parameterless constructor to create an instance before it fills
        /// the members during deserialization.
        /// </summary>
        public C_S_ClickGetSingleReward() {}
        
        private int _nId;
        /// <summary>
        /// IsRequired means the field is always written, even when it holds 0, unlike the optional
        /// fields further down.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }
        private int _nClickType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nClickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nClickType
        {
            get { return _nClickType; }
            set { _nClickType = value; }
        }
        
        /// <summary>
        /// Holds unknown fields met while decoding; GetExtensionObject creates it only when
        /// createIfMissing is true, so a message without extra fields leaves it null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickGetAllReward")]
    public partial class C_S_ClickGetAllReward : global::ProtoBuf.IExtensible
    {
        public C_S_ClickGetAllReward() {}
        
        private int _nClickType;
        /// <summary>
        /// Here nClickType uses tag 1, while C_S_ClickGetSingleReward puts it at tag 2, so the two
        /// messages cannot be read as each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nClickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nClickType
        {
            get { return _nClickType; }
            set { _nClickType = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ShowIcon")]
    public partial class S_C_ShowIcon : global::ProtoBuf.IExtensible
    {
        public S_C_ShowIcon() {}
        
        private bool _bShow;
        /// <summary>
        /// Encoded as a varint 0 or 1; because it is required, false is still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bShow
        {
            get { return _bShow; }
            set { _bShow = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ResourcePanel")]
    public partial class S_C_ResourcePanel : global::ProtoBuf.IExtensible
    {
        public S_C_ResourcePanel() {}
        
        /// <summary>
        /// Readonly with only a getter, so deserialization adds decoded items to this existing
        /// list. Decoding into a reused instance therefore appends to the old entries. An empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ResourceRecover.ResourceInfo> _resourceList = new global::System.Collections.Generic.List<ResourceRecover.ResourceInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"resourceList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ResourceRecover.ResourceInfo> resourceList
        {
            get { return _resourceList; }
        }
        
        /// <summary>
        /// Null means absent, and the getter reports 0 in that case, so an unset total and a real 0
        /// can only be told apart through nTotalSilverPriceSpecified.
        /// </summary>
        private int? _nTotalSilverPrice;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nTotalSilverPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalSilverPrice
        {
            get { return _nTotalSilverPrice ?? default(int); }
            set { _nTotalSilverPrice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalSilverPriceSpecified
        {
            get { return _nTotalSilverPrice != null; }
            // Setting true on an unset field stores the getter's value, 0, so the field becomes
            // present with 0. Setting false clears it, and setting the state it already has
            // changes nothing. Example: on a fresh instance, nTotalSilverPriceSpecified = true
            // leaves _nTotalSilverPrice at 0, and tag 2 is then written.
            set { if (value == (_nTotalSilverPrice == null)) _nTotalSilverPrice = value ? this.nTotalSilverPrice : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds these private ShouldSerialize/Reset methods by name and writes the
        /// total only while it is specified. Assigning nTotalSilverPrice, even 0, therefore makes
        /// it sent.
        /// </summary>
        private bool ShouldSerializenTotalSilverPrice() { return nTotalSilverPriceSpecified; }
        private void ResetnTotalSilverPrice() { nTotalSilverPriceSpecified = false; }
        
        private int? _nTotalGoldPrice;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nTotalGoldPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalGoldPrice
        {
            get { return _nTotalGoldPrice ?? default(int); }
            set { _nTotalGoldPrice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTotalGoldPriceSpecified
        {
            get { return _nTotalGoldPrice != null; }
            set { if (value == (_nTotalGoldPrice == null)) _nTotalGoldPrice = value ? this.nTotalGoldPrice : (int?)null; }
        }
        /// <summary>
        /// Follows the same scheme as the silver total but on tag 3; the two totals are tracked
        /// independently, so either can be present alone.
        /// </summary>
        private bool ShouldSerializenTotalGoldPrice() { return nTotalGoldPriceSpecified; }
        private void ResetnTotalGoldPrice() { nTotalGoldPriceSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
