/*
 * Defines protobuf-net message contracts for dragon grade data and the messages that carry it.
 * GradeGradeData is the shared record. It holds three required ints, four optional numbers stored
 * as nullables so that an unset field can be told apart from zero, and three repeated lists. Five
 * small messages wrap it: two carry only a dragon id under tag 1, and three carry a repeated list
 * of GradeGradeData under tag 1. Every class keeps an extension object so that fields not declared
 * here survive a read and a rewrite. Tag numbers, not property names, identify fields on the wire,
 * so they must stay unchanged for both ends to agree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaiseDragons
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"GradeGradeData")]
    public partial class GradeGradeData : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required fields 1 to 3 use plain ints and are written every time, even when their value
        /// is zero.
        /// </summary>
        private int _nDragonId;
        private int _nState;
        private int _nHuanHuaState;
        /// <summary>
        /// Optional fields 4 to 7 are nullable. Null means the field was absent or was cleared, and
        /// a null field is left out when writing.
        /// </summary>
        private int? _nLevel;
        private int? _nLevelExp;
        private int? _nGrade;
        private long? _nTotalCE;
        private readonly List<CultureColumnInfo> _columnList = new List<CultureColumnInfo>();
        private readonly List<AttrStu> _curAttr = new List<AttrStu>();
        private readonly List<AttrStu> _nextAttr = new List<AttrStu>();

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value takes ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
          get { return _nDragonId; }
          set { _nDragonId = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
          get { return _nState; }
          set { _nState = value; }
        }

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nHuanHuaState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nHuanHuaState
        {
          get { return _nHuanHuaState; }
          set { _nHuanHuaState = value; }
        }

        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
          // Reading an unset field yields 0, so a caller who must tell "absent" from "zero" should
          // check nLevelSpecified instead.
          get { return _nLevel ?? default(int); }
          set { _nLevel = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
          get { return _nLevel != null; }
          set
          {
            // The assignment runs only when the requested state differs from the current one.
            // Setting true on a null field stores the getter's 0. Setting true on a field that
            // already holds 5 keeps 5. Setting false stores null.
            if (value == (_nLevel == null))
              _nLevel = value
                ? nLevel
                : (int?)null;
          }
        }
        /// <summary>
        /// protobuf-net finds the ShouldSerialize and Reset methods by naming convention, even
        /// though they are private. It uses them to decide whether to write the field and to clear
        /// it.
        /// </summary>
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }

        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nLevelExp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nLevelExp
        {
          get { return _nLevelExp ?? default(int); }
          set { _nLevelExp = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nLevelExpSpecified
        {
          get { return _nLevelExp != null; }
          set
          {
            if (value == (_nLevelExp == null))
              _nLevelExp = value
                ? nLevelExp
                : (int?)null;
          }
        }
        private bool ShouldSerializenLevelExp() { return nLevelExpSpecified; }
        private void ResetnLevelExp() { nLevelExpSpecified = false; }

        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nGrade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nGrade
        {
          get { return _nGrade ?? default(int); }
          set { _nGrade = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nGradeSpecified
        {
          get { return _nGrade != null; }
          set
          {
            if (value == (_nGrade == null))
              _nGrade = value
                ? nGrade
                : (int?)null;
          }
        }
        private bool ShouldSerializenGrade() { return nGradeSpecified; }
        private void ResetnGrade() { nGradeSpecified = false; }

        /// <summary>
        /// nTotalCE is the only 64-bit field. Like the other optional numbers, it reads as 0 when
        /// unset.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nTotalCE", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long nTotalCE
        {
          get { return _nTotalCE ?? default(long); }
          set { _nTotalCE = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nTotalCESpecified
        {
          get { return _nTotalCE != null; }
          set
          {
            if (value == (_nTotalCE == null))
              _nTotalCE = value
                ? nTotalCE
                : (long?)null;
          }
        }
        private bool ShouldSerializenTotalCE() { return nTotalCESpecified; }
        private void ResetnTotalCE() { nTotalCESpecified = false; }

        /// <summary>
        /// Repeated fields are getter-only over readonly lists, so deserialisation appends into the
        /// existing instance and the property never returns null. An empty list writes no elements.
        /// </summary>
        [ProtoBuf.ProtoMember(8, Name = @"columnList", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<CultureColumnInfo> columnList
        {
            get { return _columnList; }
        }

        [ProtoBuf.ProtoMember(9, Name = @"curAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<AttrStu> curAttr
        {
            get { return _curAttr; }
        }

        [ProtoBuf.ProtoMember(10, Name = @"nextAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<AttrStu> nextAttr
        {
            get { return _nextAttr; }
        }
    
    /// <summary>
    /// Holds unrecognised fields read from the wire. The helper creates it only when
    /// createIfMissing is true; otherwise it may stay null.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"S_C_UpGradePanel")]
    public partial class S_C_UpGradePanel : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 repeats GradeGradeData, so one message can carry records for several dragon ids.
        /// S_C_UpGradeSucc and S_C_ActivateSucc use the same shape.
        /// </summary>
        private readonly List<GradeGradeData> _gradeData = new List<GradeGradeData>();

        [ProtoBuf.ProtoMember(1, Name = @"gradeData", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<GradeGradeData> gradeData
        {
            get { return _gradeData; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"C_S_ReqUpGrade")]
    public partial class C_S_ReqUpGrade : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only payload is the required dragon id under tag 1. C_S_ReqActivate has the same
        /// layout, so both encode to identical bytes for the same id.
        /// </summary>
        private int _nDragonId;

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
          get { return _nDragonId; }
          set { _nDragonId = value; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"S_C_UpGradeSucc")]
    public partial class S_C_UpGradeSucc : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as S_C_UpGradePanel. The contract Name is not written to the wire, so equal
        /// contents encode to equal bytes.
        /// </summary>
        private readonly List<GradeGradeData> _gradeData = new List<GradeGradeData>();

        [ProtoBuf.ProtoMember(1, Name = @"gradeData", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<GradeGradeData> gradeData
        {
            get { return _gradeData; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"C_S_ReqActivate")]
    public partial class C_S_ReqActivate : ProtoBuf.IExtensible
    {
        private int _nDragonId;

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
          get { return _nDragonId; }
          set { _nDragonId = value; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"S_C_ActivateSucc")]
    public partial class S_C_ActivateSucc : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same single repeated field as the other two GradeGradeData wrappers.
        /// </summary>
        private readonly List<GradeGradeData> _gradeData = new List<GradeGradeData>();

        [ProtoBuf.ProtoMember(1, Name = @"gradeData", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<GradeGradeData> gradeData
        {
            get { return _gradeData; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
