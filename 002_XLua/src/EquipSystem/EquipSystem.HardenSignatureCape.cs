/*
 * Defines protobuf-net message contracts: each class keeps its values in private fields behind
 * properties whose ProtoMember tags fix the wire layout. Several messages nest others:
 * S_C_HardenResult carries a HardenDataNode, S_C_EquipSignatureData carries a repeated list of
 * EquipSignatureNode, and S_C_SignatureResult carries an optional EquipSignatureNode. Each class
 * also implements IExtensible, so unknown fields read off the wire are kept rather than dropped.
 * The classes hold no shared state and need no call order; a caller sets properties, or adds list
 * items, and hands the object to the serializer.
 */
namespace EquipSystem {
  /// <summary>
  /// The contract Name and the tag numbers, not the C# names, define the wire shape, so properties
  /// can be renamed but a tag must not be changed or reused without breaking peers.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C_S_Harden")]
  public class C_S_Harden : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Plain int backing fields start at zero, which is what an unset value encodes as.
    /// </summary>
    private int _nPos;
    private int _nItemId;
    private int _nCount;

    /// <summary>
    /// IsRequired makes the serializer write this field even when it is zero. TwosComplement is the
    /// ordinary varint encoding, so a negative value costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemId
    {
      get { return _nItemId; }
      set { _nItemId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCount
    {
      get { return _nCount; }
      set { _nCount = value; }
    }

    #region IExtensible
    /// <summary>
    /// Created lazily by GetExtensionObject; it stays null until a field with an unrecognized tag
    /// is read, or until createIfMissing is passed as true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference and does not show on the class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S_C_HardenResult")]
  public class S_C_HardenResult : global::ProtoBuf.IExtensible
  {
    private int _nResult;
    private HardenDataNode _hardenData;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nResult
    {
      get { return _nResult; }
      set { _nResult = value; }
    }

    /// <summary>
    /// DataFormat.Default with a class type encodes the node as a length-prefixed nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hardenData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public HardenDataNode hardenData
    {
      get { return _hardenData; }
      set { _hardenData = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  /// <summary>
  /// Used both as each element of S_C_EquipSignatureData.list and as the optional payload of
  /// S_C_SignatureResult.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"EquipSignatureNode")]
  public class EquipSignatureNode : global::ProtoBuf.IExtensible
  {
    private int _nSoulId;
    private int _nDressPos;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSoulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSoulId
    {
      get { return _nSoulId; }
      set { _nSoulId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nDressPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDressPos
    {
      get { return _nDressPos; }
      set { _nDressPos = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S_C_EquipSignatureData")]
  public class S_C_EquipSignatureData : global::ProtoBuf.IExtensible
  {
    public S_C_EquipSignatureData() {}
    
    private int _nTargetUIID;
    /// <summary>
    /// The list is created once and never replaced, so the property needs no setter and is never
    /// null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EquipSignatureNode> _list = new global::System.Collections.Generic.List<EquipSignatureNode>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTargetUIID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTargetUIID
    {
      get { return _nTargetUIID; }
      set { _nTargetUIID = value; }
    }

    /// <summary>
    /// A repeated field with no IsRequired flag: an empty list writes nothing. Without IsPacked,
    /// each element is written as its own tagged entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EquipSignatureNode> list
    {
      // During decoding, entries are added to the list this getter returns, so callers fill it
      // with Add instead of assigning a new list.
      get { return _list; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C_S_Signature")]
  public class C_S_Signature : global::ProtoBuf.IExtensible
  {
    private int _nSoulCardId;
    private int _nPos;
    /// <summary>
    /// Nullable, so that an absent tag 3 can be told apart from an explicit zero.
    /// </summary>
    private int? _nSoulCardPos;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSoulCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSoulCardId
    {
      get { return _nSoulCardId; }
      set { _nSoulCardId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }

    /// <summary>
    /// Optional field: the getter reports 0 when nothing was set or received, so code that must
    /// tell "absent" from "zero" checks nSoulCardPosSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nSoulCardPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSoulCardPos
    {
      get { return _nSoulCardPos ?? default(int); }
      set { _nSoulCardPos = value; }
    }
    /// <summary>
    /// Hidden from XML serialization and property grids, because it only reports presence and is
    /// not data of its own.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSoulCardPosSpecified
    {
      get { return _nSoulCardPos != null; }
      // The assignment runs only when the requested state differs from the current one. Example:
      // if the field is null and the flag is set to true, the field becomes 0 (the getter's
      // fallback). If it holds 7 and the flag is set to false, it becomes null. Setting true on 7,
      // or false on null, changes nothing.
      set { if (value == (_nSoulCardPos == null)) _nSoulCardPos = value ? this.nSoulCardPos : default(int?); }
    }
    /// <summary>
    /// protobuf-net looks for this ShouldSerialize naming pattern and skips tag 3 when it returns
    /// false, so an unset position is omitted rather than sent as zero.
    /// </summary>
    private bool ShouldSerializenSoulCardPos() { return nSoulCardPosSpecified; }
    /// <summary>
    /// Reset pattern: clears the value back to absent, not to zero.
    /// </summary>
    private void ResetnSoulCardPos() { nSoulCardPosSpecified = false; }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S_C_SignatureResult")]
  public class S_C_SignatureResult : global::ProtoBuf.IExtensible
  {
    private int _nResult;
    private EquipSignatureNode _data;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nResult
    {
      get { return _nResult; }
      set { _nResult = value; }
    }

    /// <summary>
    /// Optional nested message: when data is null nothing is written, and a receiver gets null, so
    /// readers must check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EquipSignatureNode data
    {
      get { return _data; }
      set { _data = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  /// <summary>
  /// Three required ints, so all three tags are always written, including zero values.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C_S_CapeCulture")]
  public class C_S_CapeCulture : global::ProtoBuf.IExtensible
  {
    private int _nCapePos;
    private int _nEqpColumnId;
    private int _nAutoBuy;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCapePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCapePos
    {
      get { return _nCapePos; }
      set { _nCapePos = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nEqpColumnId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEqpColumnId
    {
      get { return _nEqpColumnId; }
      set { _nEqpColumnId = value; }
    }

    /// <summary>
    /// Carried as an int, not a bool, and encoded as a varint like the other fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nAutoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAutoBuy
    {
      get { return _nAutoBuy; }
      set { _nAutoBuy = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"S_C_CapeCultureResult")]
  public class S_C_CapeCultureResult : global::ProtoBuf.IExtensible
  {
    private int _nResult;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nResult
    {
      get { return _nResult; }
      set { _nResult = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C_S_CapeWash")]
  public class C_S_CapeWash : global::ProtoBuf.IExtensible
  {
    public C_S_CapeWash() {}
    
    private int _nCapePos;
    private int _nAutoBuy;
    /// <summary>
    /// A repeated int field using the same fixed, non-null list pattern as
    /// S_C_EquipSignatureData.list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _nLockIndex = new global::System.Collections.Generic.List<int>();

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCapePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCapePos
    {
      get { return _nCapePos; }
      set { _nCapePos = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAutoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAutoBuy
    {
      get { return _nAutoBuy; }
      set { _nAutoBuy = value; }
    }

    /// <summary>
    /// Not packed: each index is written with its own tag, and an empty list writes no tag 3 at
    /// all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"nLockIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> nLockIndex
    {
      // Callers add indices to this list; there is no setter to replace it.
      get { return _nLockIndex; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  /// <summary>
  /// A single required field, so even a zero nCapePos is written and the encoded body is never
  /// empty.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C_S_CapeSaveWashAttr")]
  public class C_S_CapeSaveWashAttr : global::ProtoBuf.IExtensible
  {
    private int _nCapePos;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCapePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCapePos
    {
      get { return _nCapePos; }
      set { _nCapePos = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

  /// <summary>
  /// Same single-field shape as C_S_CapeSaveWashAttr; the two are told apart only by the contract
  /// they are serialized as, not by their content.
  /// </summary>
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"C_S_CapeDecompose")]
  public class C_S_CapeDecompose : global::ProtoBuf.IExtensible
  {
    private int _nCapePos;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCapePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCapePos
    {
      get { return _nCapePos; }
      set { _nCapePos = value; }
    }

    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Preserves unknown tags, so a newer peer's extra fields survive a decode and re-encode
    /// through this class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
