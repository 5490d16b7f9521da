/*
 * Protobuf-net message contracts for guild request/response pairs: a dial attribute result, and
 * deposit, extract and destroy operations on a depot. Classes whose names start with C_S carry
 * only required integers or a repeated list. Classes starting with S_C carry a required nRet plus
 * optional fields. Each optional field pairs a nullable or null-able backing field with a
 * Specified property and ShouldSerialize/Reset methods, so the serializer writes the field only
 * when it was set. Every class also keeps an extension object where protobuf-net stores fields it
 * does not recognise when reading.
 */
namespace guildpack {
  /// <summary>
  /// The contract Name and the ProtoMember numbers 1 to 6 are the wire identity. Renumbering or
  /// renaming them breaks compatibility with whatever peer encodes this message, while the C#
  /// property names can change freely.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Dial_Attribute_Res")]
  public class S_C_Dial_Attribute_Res : global::ProtoBuf.IExtensible {
    public S_C_Dial_Attribute_Res() {}
    
    private int _nRet;
    /// <summary>
    /// IsRequired makes nRet always written, even when it is 0, and expected on read.
    /// TwosComplement is the plain varint form, so a negative code costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRet {
      get { return _nRet; }
      set { _nRet = value; }
    }
    private string _attrConfigID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attrConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attrConfigID {
      // The getter never returns null: an absent value reads as "", so callers must check
      // attrConfigIDSpecified to tell absent from empty.
      get { return _attrConfigID ?? ""; }
      set { _attrConfigID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attrConfigIDSpecified {
      get { return _attrConfigID != null; }
      // The assignment runs only when the requested state differs from the current one. Setting
      // true while null stores this.attrConfigID, which the getter turns into "", so the field
      // becomes present but empty. Setting true while already set keeps the existing string.
      // Setting false clears the field to null.
      set { if (value == (_attrConfigID== null))_attrConfigID = value ? this.attrConfigID : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize* and Reset* methods by name, so these must keep the exact
    /// property name even though they are private and look unused.
    /// </summary>
    private bool ShouldSerializeattrConfigID() { return attrConfigIDSpecified; }
    private void ResetattrConfigID() { attrConfigIDSpecified = false; }

    private string _scaleConfigID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scaleConfigID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string scaleConfigID {
      get { return _scaleConfigID ?? ""; }
      set { _scaleConfigID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scaleConfigIDSpecified {
      get { return _scaleConfigID != null; }
      set { if (value == (_scaleConfigID== null))_scaleConfigID = value ? this.scaleConfigID : (string)null; }
    }
    private bool ShouldSerializescaleConfigID() { return scaleConfigIDSpecified; }
    private void ResetscaleConfigID() { scaleConfigIDSpecified = false; }

    /// <summary>
    /// A null nested message means absent and nothing is written for field 4. DefaultValue(null)
    /// marks null as the default, so only a non-null value goes on the wire.
    /// </summary>
    private AttributeNote _attrChange = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attrChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AttributeNote attrChange {
      get { return _attrChange; }
      set { _attrChange = value; }
    }
    private AttributeNote _attr = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AttributeNote attr {
      get { return _attr; }
      set { _attr = value; }
    }
    /// <summary>
    /// The nullable backing field separates "never set" from 0. After ResetnRemainCount the getter
    /// still reads 0, but nRemainCountSpecified is false and the field is skipped when writing.
    /// </summary>
    private int? _nRemainCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainCount {
      get { return _nRemainCount ?? default(int); }
      set { _nRemainCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainCountSpecified {
      get { return _nRemainCount != null; }
      // Same toggle as the string fields. Setting true while null stores default(int), so
      // nRemainCount becomes an explicitly sent 0.
      set { if (value == (_nRemainCount== null))_nRemainCount = value ? this.nRemainCount : (int?)null; }
    }
    private bool ShouldSerializenRemainCount() { return nRemainCountSpecified; }
    private void ResetnRemainCount() { nRemainCountSpecified = false; }

    /// <summary>
    /// Created lazily: GetExtensionObject allocates it only when createIfMissing is true, otherwise
    /// it may hand back null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Depot_Deposit_Item_Req")]
  public class C_S_Depot_Deposit_Item_Req : global::ProtoBuf.IExtensible {
    public C_S_Depot_Deposit_Item_Req() {}
    
    private int _nItemTypeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nItemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemTypeID {
      get { return _nItemTypeID; }
      set { _nItemTypeID = value; }
    }
    private int _nItemPos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemPos {
      get { return _nItemPos; }
      set { _nItemPos = value; }
    }
    private int _nNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNum {
      get { return _nNum; }
      set { _nNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Depot_Deposit_Item_Res")]
  public class S_C_Depot_Deposit_Item_Res : global::ProtoBuf.IExtensible {
    public S_C_Depot_Deposit_Item_Res() {}
    
    private int _nRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRet {
      get { return _nRet; }
      set { _nRet = value; }
    }
    /// <summary>
    /// nIntegral uses the same nullable pattern as nRemainCount: it reads 0 when absent, and
    /// nIntegralSpecified reports whether the peer sent it.
    /// </summary>
    private int? _nIntegral;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIntegral {
      get { return _nIntegral ?? default(int); }
      set { _nIntegral = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIntegralSpecified {
      get { return _nIntegral != null; }
      set { if (value == (_nIntegral== null))_nIntegral = value ? this.nIntegral : (int?)null; }
    }
    private bool ShouldSerializenIntegral() { return nIntegralSpecified; }
    private void ResetnIntegral() { nIntegralSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Depot_Extract_Item_Req")]
  public class C_S_Depot_Extract_Item_Req : global::ProtoBuf.IExtensible {
    public C_S_Depot_Extract_Item_Req() {}
    
    private int _nItemTypeID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nItemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemTypeID {
      get { return _nItemTypeID; }
      set { _nItemTypeID = value; }
    }
    private int _nItemPos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemPos {
      get { return _nItemPos; }
      set { _nItemPos = value; }
    }
    private int _nNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNum {
      get { return _nNum; }
      set { _nNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Depot_Extract_Item_Res")]
  public class S_C_Depot_Extract_Item_Res : global::ProtoBuf.IExtensible {
    public S_C_Depot_Extract_Item_Res() {}
    
    private int _nRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRet {
      get { return _nRet; }
      set { _nRet = value; }
    }
    private int? _nIntegral;
    /// <summary>
    /// When nIntegralSpecified is false, an unset nIntegral reads as 0, so callers cannot tell a
    /// sent 0 from an absent value by the getter alone.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIntegral {
      get { return _nIntegral ?? default(int); }
      set { _nIntegral = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIntegralSpecified {
      get { return _nIntegral != null; }
      set { if (value == (_nIntegral== null))_nIntegral = value ? this.nIntegral : (int?)null; }
    }
    private bool ShouldSerializenIntegral() { return nIntegralSpecified; }
    private void ResetnIntegral() { nIntegralSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Depot_Destroy_Item_Req")]
  public class C_S_Depot_Destroy_Item_Req : global::ProtoBuf.IExtensible {
    public C_S_Depot_Destroy_Item_Req() {}
    
    /// <summary>
    /// The list is created once and exposed without a setter, so callers fill it with Add, and
    /// deserialization appends into this same instance. Without IsPacked each position is written
    /// with its own field-1 tag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _itemPosList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"itemPosList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> itemPosList {
      get { return _itemPosList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Depot_Destroy_Item_Res")]
  public class S_C_Depot_Destroy_Item_Res : global::ProtoBuf.IExtensible {
    public S_C_Depot_Destroy_Item_Res() {}
    
    private int _nRet;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRet {
      get { return _nRet; }
      set { _nRet = value; }
    }
    /// <summary>
    /// Holds unknown fields from a newer peer so they are not silently lost when this object is
    /// read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
