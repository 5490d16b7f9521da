/*
 * Defines protobuf-net message contracts for a question-answering feature: four messages whose
 * fields are all optional, and one message with a single required integer. Each optional field
 * keeps its value in a nullable or reference backing field, so an unset field (null) can be told
 * apart from one set to zero or to an empty string. The Specified property and the
 * ShouldSerialize/Reset pair expose that set-or-unset state to the serializer and to callers.
 * Every class implements IExtensible, which lets protobuf-net hold fields it does not recognise in
 * an extension object created on first need.
 */
namespace AnswerQuestion
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EverydayAward")]
  public class EverydayAward : global::ProtoBuf.IExtensible
  {
    public EverydayAward() {}
    
    /// <summary>
    /// Null means field 1 was never set or read. The getter then returns 0, so only
    /// nItemIdSpecified tells an absent field from an explicit 0.
    /// </summary>
    private int? _nItemId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative item id costs ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemId
    {
      get { return _nItemId ?? default(int); }
      set { _nItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIdSpecified
    {
      get { return _nItemId != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's value, which is 0. Setting false clears the field to null.
      // Setting true when nItemId is already 5 leaves it at 5.
      set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds these two methods by their ShouldSerialize/Reset name pattern. It uses
    /// them to skip unset fields on write and to clear the field.
    /// </summary>
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    /// <summary>
    /// Same optional pattern as nItemId, carried as field 2.
    /// </summary>
    private int? _nNum;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNum
    {
      get { return _nNum ?? default(int); }
      set { _nNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNumSpecified
    {
      get { return _nNum != null; }
      set { if (value == (_nNum == null)) _nNum = value ? this.nNum : (int?)null; }
    }
    private bool ShouldSerializenNum() { return nNumSpecified; }
    private void ResetnNum() { nNumSpecified = false; }
    
    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same field numbers and types as EverydayAward. Only the contract name differs, so each
  /// message's bytes would also decode as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SundayAward")]
  public class SundayAward : global::ProtoBuf.IExtensible
  {
    public SundayAward() {}
    
    private int? _nItemId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemId
    {
      get { return _nItemId ?? default(int); }
      set { _nItemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIdSpecified
    {
      get { return _nItemId != null; }
      set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (int?)null; }
    }
    private bool ShouldSerializenItemId() { return nItemIdSpecified; }
    private void ResetnItemId() { nItemIdSpecified = false; }
    
    private int? _nNum;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNum
    {
      get { return _nNum ?? default(int); }
      set { _nNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nNumSpecified
    {
      get { return _nNum != null; }
      set { if (value == (_nNum == null)) _nNum = value ? this.nNum : (int?)null; }
    }
    private bool ShouldSerializenNum() { return nNumSpecified; }
    private void ResetnNum() { nNumSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LastWeekFirst")]
  public class LastWeekFirst : global::ProtoBuf.IExtensible
  {
    public LastWeekFirst() {}
    
    /// <summary>
    /// Reference-typed backing, so null itself marks the field as unset.
    /// </summary>
    private string _strRoleId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strRoleId
    {
      // An unset role id reads as "". Use strRoleIdSpecified to tell it apart from a role id
      // explicitly set to "".
      get { return _strRoleId ?? ""; }
      set { _strRoleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strRoleIdSpecified
    {
      get { return _strRoleId != null; }
      // Setting this true on an unset field stores "". The field is then written as an empty
      // string rather than skipped.
      set { if (value == (_strRoleId == null)) _strRoleId = value ? this.strRoleId : (string)null; }
    }
    private bool ShouldSerializestrRoleId() { return strRoleIdSpecified; }
    private void ResetstrRoleId() { strRoleIdSpecified = false; }
    
    /// <summary>
    /// Optional integer carried as field 2, following the same null-means-absent rule.
    /// </summary>
    private int? _nRight;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRight
    {
      get { return _nRight ?? default(int); }
      set { _nRight = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRightSpecified
    {
      get { return _nRight != null; }
      set { if (value == (_nRight == null)) _nRight = value ? this.nRight : (int?)null; }
    }
    private bool ShouldSerializenRight() { return nRightSpecified; }
    private void ResetnRight() { nRightSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a single optional integer, field 1, with the same Specified and ShouldSerialize handling
  /// as the award messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"dischoose")]
  public class dischoose : global::ProtoBuf.IExtensible
  {
    public dischoose() {}
    
    private int? _nChoose;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nChoose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nChoose
    {
      get { return _nChoose ?? default(int); }
      set { _nChoose = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nChooseSpecified
    {
      get { return _nChoose != null; }
      set { if (value == (_nChoose == null)) _nChoose = value ? this.nChoose : (int?)null; }
    }
    private bool ShouldSerializenChoose() { return nChooseSpecified; }
    private void ResetnChoose() { nChooseSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries one required integer, so it has no Specified property or ShouldSerialize/Reset pair.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Select_Answer")]
  public class C_S_Select_Answer : global::ProtoBuf.IExtensible
  {
    public C_S_Select_Answer() {}
    
    /// <summary>
    /// A plain int with no null state: it is 0 after construction. Because the field is required,
    /// it is always written, even when its value is 0.
    /// </summary>
    private int _select;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int select
    {
      get { return _select; }
      set { _select = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
