/*
 * Defines the protobuf-net message contracts for the fashion namespace, each class mapping its
 * properties to wire tags through ProtoMember attributes. On deserialization protobuf-net builds
 * an object through its parameterless constructor, which allocates every repeated-field list, then
 * fills fields by tag. Repeated fields have no setters, so decoded elements are appended to the
 * list the constructor created. Several messages nest others: ResFashionData holds ResFashionNode
 * items, which hold FashionInfo items; S_C_FashionInfo also lists FashionInfo;
 * S_C_GetAllSuitActNumberData lists SuitActNumData. Each class keeps an extension object so that
 * fields with tags it does not declare can be stored rather than lost.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace fashion
{
    //======================S_C_ResSuitInfo======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_ResSuitInfo")]
    public class S_C_ResSuitInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Allocating the list here keeps fashionList non-null even when the message carries no tag
        /// 3 entries; it is then empty, not null.
        /// </summary>
        public S_C_ResSuitInfo(){
            this._fashionList = new global::System.Collections.Generic.List<fashion.FashionData>();
        }
        
        /// <summary>
        /// TwosComplement is the plain varint encoding, so a negative nActNum takes ten bytes on
        /// the wire. IsRequired makes the serializer write tag 1 even when the value is zero.
        /// </summary>
        private int _nActNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nActNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        
        public int nActNum
        {
            get { return _nActNum; }
            set { _nActNum = value; }
        }
        /// <summary>
        /// Tag 2 here matches the tag of nHaloState in S_C_UpdateHaloState, so both messages put
        /// this value under the same field number.
        /// </summary>
        private int _nHaloState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nHaloState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaloState
        {
            get { return _nHaloState; }
            set { _nHaloState = value; }
        }
        /// <summary>
        /// The field is readonly and has no setter, so callers change its contents with Add or
        /// Clear rather than assigning a new list. Each element is written as its own
        /// length-prefixed sub-message under tag 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fashion.FashionData> _fashionList;
        [global::ProtoBuf.ProtoMember(3, Name=@"fashionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.FashionData> fashionList
        {
            get { return _fashionList; }
        }
        
        /// <summary>
        /// An optional single sub-message under tag 4. While it is null nothing is written for tag
        /// 4, and it stays null after decoding input that has no tag 4.
        /// </summary>
        private fashion.FashionData _lightWeapon;
        [global::System.ComponentModel.DefaultValue(default(fashion.FashionData))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lightWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public fashion.FashionData lightWeapon
        {
            get { return _lightWeapon; }
            set { _lightWeapon = value; }
        }
        /// <summary>
        /// Lazily created store for unknown fields: Extensible.GetExtensionObject makes it only
        /// when createIfMissing is true. The interface method is implemented explicitly, so it is
        /// reachable only through an IExtensible reference.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================S_C_ResRedPointInfo======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_ResRedPointInfo")]
    public class S_C_ResRedPointInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Allocates the tag 2 list up front, so redPointList is empty rather than null when no red
        /// point entries arrive.
        /// </summary>
        public S_C_ResRedPointInfo(){
            this._redPointList = new global::System.Collections.Generic.List<fashion.RedPointData>();
        }
        
        /// <summary>
        /// Required int under tag 1, written even when it is zero.
        /// </summary>
        private int _nRedPointType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRedPointType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRedPointType
        {
            get { return _nRedPointType; }
            set { _nRedPointType = value; }
        }
        private readonly global::System.Collections.Generic.List<fashion.RedPointData> _redPointList;
        [global::ProtoBuf.ProtoMember(2, Name=@"redPointList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.RedPointData> redPointList
        {
            get { return _redPointList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================S_C_UpdateFashionInfo======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_UpdateFashionInfo")]
    public class S_C_UpdateFashionInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the list needs setting up; nType starts out unset because its nullable backing
        /// field defaults to null.
        /// </summary>
        public S_C_UpdateFashionInfo(){
            this._fashionList = new global::System.Collections.Generic.List<fashion.FashionData>();
        }
        
        private readonly global::System.Collections.Generic.List<fashion.FashionData> _fashionList;
        [global::ProtoBuf.ProtoMember(1, Name=@"fashionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.FashionData> fashionList
        {
            get { return _fashionList; }
        }

        /// <summary>
        /// The nullable backing field separates "tag 2 not present" (null) from "present with value
        /// 0".
        /// </summary>
        private int? _nType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            // Reading an unset nType returns 0, the same as an explicit zero, so callers who must
            // tell these apart check nTypeSpecified instead.
            get { return _nType ?? default(int); }
            set { _nType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTypeSpecified
        {
            // The property is true only when a value has been received or assigned.
            get { return _nType != null; }
            // The setter acts only when the requested state differs from the current one. If it is
            // set to true while _nType is null, the check is true == true, so it stores
            // this.nType, which is 0. If it is set to false while a value is held, the check is
            // false == false, so it clears to null. Otherwise nothing changes, so setting true
            // keeps a value already held.
            set { if (value == (_nType == null)) _nType = value ? this.nType : (int?)null; }
        }
        /// <summary>
        /// protobuf-net's ShouldSerialize naming pattern: tag 2 is written only when nType has been
        /// given a value.
        /// </summary>
        private bool ShouldSerializenType() { return nTypeSpecified; }
        /// <summary>
        /// Reset naming pattern: returns nType to its unset (null) state, not merely to 0.
        /// </summary>
        private void ResetnType() { nTypeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================S_C_UpdateSuitActAttrNum======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_UpdateSuitActAttrNum")]
    public class S_C_UpdateSuitActAttrNum : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// No list fields, so the constructor has nothing to allocate.
        /// </summary>
        public S_C_UpdateSuitActAttrNum(){}
        
        private int _nActNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nActNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActNum
        {
            get { return _nActNum; }
            set { _nActNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================UpdateHaloState======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_UpdateHaloState")]
    public class S_C_UpdateHaloState : global::ProtoBuf.IExtensible
    {
        public S_C_UpdateHaloState(){}
        
        private int _nHaloState;
        /// <summary>
        /// This is the only field, yet its tag is 2, not 1; the binary encoding keys on the tag
        /// number, so the sender must use 2 as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nHaloState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaloState
        {
            get { return _nHaloState; }
            set { _nHaloState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================S_C_ResFashionActAllAttr======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_ResFashionActAllAttr")]
    public class S_C_ResFashionActAllAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both repeated AttrData lists are allocated so that each is empty rather than null when
        /// its tag is absent.
        /// </summary>
        public S_C_ResFashionActAllAttr(){
            this._attrList = new global::System.Collections.Generic.List<fashion.AttrData>();
            this._mountConvRate = new global::System.Collections.Generic.List<fashion.AttrData>();
        }
        
        /// <summary>
        /// A 64-bit varint under tag 1; values beyond the int range survive the round trip.
        /// </summary>
        private long _CE;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CE
        {
            get { return _CE; }
            set { _CE = value; }
        }
        private readonly global::System.Collections.Generic.List<fashion.AttrData> _attrList;
        [global::ProtoBuf.ProtoMember(2, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.AttrData> attrList
        {
            get { return _attrList; }
        }
        
        /// <summary>
        /// Shares the AttrData element type with attrList but is a separate tag 3, so the two lists
        /// never mix on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fashion.AttrData> _mountConvRate;
        [global::ProtoBuf.ProtoMember(3, Name=@"mountConvRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.AttrData> mountConvRate
        {
            get { return _mountConvRate; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    //======================FashionInfo======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FashionInfo")]
    public class FashionInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// FashionInfo declares no constructor; the compiler-provided parameterless one is enough
        /// because it has no lists. Both of its fields are required ints.
        /// </summary>
        private int _nFashionID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFashionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFashionID
        {
            get { return _nFashionID; }
            set { _nFashionID = value; }
        }
        private int _nStar;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStar
        {
            get { return _nStar; }
            set { _nStar = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    //======================S_C_FashionInfo======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_FashionInfo")]
    public class S_C_FashionInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Allocates the FashionInfo list so that a message with no entries decodes to an empty
        /// list.
        /// </summary>
        public S_C_FashionInfo(){
            this._FashionList = new global::System.Collections.Generic.List<fashion.FashionInfo>();
        }
        
        /// <summary>
        /// The property is capitalised, unlike the lists in the other classes. Binary encoding uses
        /// tag 1, not the Name string, so renaming does not change the wire format.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fashion.FashionInfo> _FashionList;
        [global::ProtoBuf.ProtoMember(1, Name=@"FashionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.FashionInfo> FashionList
        {
            get { return _FashionList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================SuitActNumData======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SuitActNumData")]
    public class SuitActNumData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds three required ints, all written even when zero.
        /// </summary>
        public SuitActNumData(){}
        
        private int _nSuitID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSuitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSuitID
        {
            get { return _nSuitID; }
            set { _nSuitID = value; }
        }
        /// <summary>
        /// Tag 2; the values stored here are counts whose meaning is set by the sender.
        /// </summary>
        private int _nActFashionNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nActFashionNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActFashionNum
        {
            get { return _nActFashionNum; }
            set { _nActFashionNum = value; }
        }
        /// <summary>
        /// Tag 3; a separate required count in the same entry.
        /// </summary>
        private int _nActAttrNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nActAttrNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActAttrNum
        {
            get { return _nActAttrNum; }
            set { _nActAttrNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //======================S_C_GetAllSuitActNumberData======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GetAllSuitActNumberData")]
    public class S_C_GetAllSuitActNumberData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Allocates the suit list so that it is never null after construction.
        /// </summary>
        public S_C_GetAllSuitActNumberData(){
            this._suitList = new global::System.Collections.Generic.List<fashion.SuitActNumData>();
        }
        
        /// <summary>
        /// Each SuitActNumData is a length-prefixed sub-message under tag 1, appended in the order
        /// it is read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fashion.SuitActNumData> _suitList;
        [global::ProtoBuf.ProtoMember(1, Name=@"suitList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.SuitActNumData> suitList
        {
            get { return _suitList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    //======================ResFashionNode======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResFashionNode")]
    public class ResFashionNode : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Allocates the per-node list before decoding adds FashionInfo entries to it.
        /// </summary>
        public ResFashionNode(){
            this._fashionList = new global::System.Collections.Generic.List<fashion.FashionInfo>();
        }
        
        private int _nFashionType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFashionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFashionType
        {
            get { return _nFashionType; }
            set { _nFashionType = value; }
        }
        /// <summary>
        /// This list holds FashionInfo (an ID and a star value), not the FashionData type used by
        /// the S_C_ messages above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fashion.FashionInfo> _fashionList;
        [global::ProtoBuf.ProtoMember(2, Name=@"fashionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.FashionInfo> fashionList
        {
            get { return _fashionList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    //======================ResFashionData======================
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResFashionData")]
    public class ResFashionData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Allocates the node list, the outer level of the ResFashionData to ResFashionNode to
        /// FashionInfo nesting.
        /// </summary>
        public ResFashionData(){
            this._activeList = new global::System.Collections.Generic.List<fashion.ResFashionNode>();
        }
        
        private int _nUiId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nUiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nUiId
        {
            get { return _nUiId; }
            set { _nUiId = value; }
        }
        /// <summary>
        /// Each ResFashionNode in activeList brings its own allocated inner list, so a decoded tree
        /// has no null lists at any level.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fashion.ResFashionNode> _activeList;
        [global::ProtoBuf.ProtoMember(2, Name=@"activeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fashion.ResFashionNode> activeList
        {
            get { return _activeList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
