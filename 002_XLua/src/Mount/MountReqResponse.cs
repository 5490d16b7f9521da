using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;



#if !NO_RUNTIME
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Mount
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_UpGradePanel")]
    public class S_C_UpGradePanel : global::ProtoBuf.IExtensible
    {
        private int _nExp;
        private readonly global::System.Collections.Generic.List<attrKeyValue> _afterUpGradeAttrList = new global::System.Collections.Generic.List<attrKeyValue>();
        private readonly global::System.Collections.Generic.List<attrKeyValue> _beforeUpGradeAttrList = new global::System.Collections.Generic.List<attrKeyValue>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nExp
        {
          get { return _nExp; }
          set { _nExp = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"afterUpGradeAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> afterUpGradeAttrList
        {
          get { return _afterUpGradeAttrList; }
        }


        [global::ProtoBuf.ProtoMember(3, Name = @"beforeUpGradeAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> beforeUpGradeAttrList
        {
          get { return _beforeUpGradeAttrList; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_Cultivate")]
  public class C_S_Cultivate : global::ProtoBuf.IExtensible
  {

      private int _nAutoBuy;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nAutoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nAutoBuy
      {
        get { return _nAutoBuy; }
        set { _nAutoBuy = value; }
      }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_CultivateResult")]
    public class S_C_CultivateResult : global::ProtoBuf.IExtensible
    {
        private int _nUpGradeSucc;
        private int _nGrade;
        private int _nStar;
        private int _nExp;
        private readonly global::System.Collections.Generic.List<attrKeyValue> _attrList = new global::System.Collections.Generic.List<attrKeyValue>();
        private readonly global::System.Collections.Generic.List<attrKeyValue> _afterUpGradeAttrList = new global::System.Collections.Generic.List<attrKeyValue>();
        private readonly global::System.Collections.Generic.List<attrKeyValue> _growthValList = new global::System.Collections.Generic.List<attrKeyValue>();
        private long? _nCE;
        private int? _nFacadeId;
        private readonly global::System.Collections.Generic.List<attrKeyValue> _beforeUpGradeAttrList = new global::System.Collections.Generic.List<attrKeyValue>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nUpGradeSucc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nUpGradeSucc
        {
            get { return _nUpGradeSucc; }
            set { _nUpGradeSucc = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGrade
        {
            get { return _nGrade; }
            set { _nGrade = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStar
        {
            get { return _nStar; }
            set { _nStar = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nExp
        {
            get { return _nExp; }
            set { _nExp = value; }
        }
        [global::ProtoBuf.ProtoMember(5, Name = @"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> attrList
        {
            get { return _attrList; }
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"afterUpGradeAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> afterUpGradeAttrList
        {
            get { return _afterUpGradeAttrList; }
        }

        [global::ProtoBuf.ProtoMember(7, Name = @"growthValList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> growthValList
        {
            get { return _growthValList; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get { return _nCE ?? default(long); }
            set { _nCE = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCESpecified
        {
            get { return _nCE != null; }
            set { if (value == (_nCE == null)) _nCE = value ? this.nCE : default(long?); }
        }
        private bool ShouldSerializenCE() => nCESpecified;
        private void ResetnCE() => nCESpecified = false;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nFacadeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFacadeId
        {
            get { return _nFacadeId ?? default(int); }
            set { _nFacadeId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFacadeIdSpecified
        {
            get { return _nFacadeId != null; }
            set { if (value == (_nFacadeId == null)) _nFacadeId = value ? this.nFacadeId : default(int?); }
        }
        private bool ShouldSerializenFacadeId() => nFacadeIdSpecified;
        private void ResetnFacadeId() => nFacadeIdSpecified = false;

        [global::ProtoBuf.ProtoMember(10, Name = @"beforeUpGradeAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> beforeUpGradeAttrList
        {
            get { return _beforeUpGradeAttrList; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_LearnSkill")]
  public class C_S_LearnSkill : global::ProtoBuf.IExtensible
  {

      private int _nSkillBookId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSkillBookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nSkillBookId
      {
        get { return _nSkillBookId; }
        set { _nSkillBookId = value; }
      }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_LearnSkillResutl")]
    public class S_C_LearnSkillResutl : global::ProtoBuf.IExtensible
    {
        private int _nResult;
        private int? _nSkillId;
        private int? _nPos;
        private readonly global::System.Collections.Generic.List<skillNode> _skillList = new global::System.Collections.Generic.List<skillNode>();
        private readonly global::System.Collections.Generic.List<attrKeyValue> _attrList = new global::System.Collections.Generic.List<attrKeyValue>();
        private long? _nCE;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSkillId
        {
            get { return _nSkillId ?? default(int); }
            set { _nSkillId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSkillIdSpecified
        {
            get { return _nSkillId != null; }
            set { if (value == (_nSkillId == null)) _nSkillId = value ? this.nSkillId : default(int?); }
        }
        private bool ShouldSerializenSkillId() => nSkillIdSpecified;
        private void ResetnSkillId() => nSkillIdSpecified = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPos
        {
            get { return _nPos ?? default(int); }
            set { _nPos = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPosSpecified
        {
            get { return _nPos != null; }
            set { if (value == (_nPos == null)) _nPos = value ? this.nPos : default(int?); }
        }
        private bool ShouldSerializenPos() => nPosSpecified;
        private void ResetnPos() => nPosSpecified = false;

        [global::ProtoBuf.ProtoMember(4, Name = @"skillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<skillNode> skillList
        {
            get { return _skillList; }
        }

        [global::ProtoBuf.ProtoMember(5, Name = @"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<attrKeyValue> attrList
        {
            get { return _attrList; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get { return _nCE ?? default(long); }
            set { _nCE = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCESpecified
        {
            get { return _nCE != null; }
            set { if (value == (_nCE == null)) _nCE = value ? this.nCE : default(long?); }
        }
        private bool ShouldSerializenCE() => nCESpecified;
        private void ResetnCE() => nCESpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
#endif
