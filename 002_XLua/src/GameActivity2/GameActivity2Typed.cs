/*
 * Protobuf-net message contracts for one activity module: each class maps numbered wire fields to
 * properties, and nested ItemNode or HappyCollectWordNode messages carry item lists.
 * HappyColectWordPanel holds a list of HappyCollectWordNode entries, each keyed by nNo.
 * C_S_HappyCollectWord_Button sends an nNo and nNum, and S_C_HappyCollectWord_Button returns that
 * nNo with updated nMaxCount, nAlreadyCount and nState, matching the fields of the same node.
 * Every class keeps unknown fields in an extension object, so data from a newer schema survives a
 * decode and re-encode.
 */
#region Designer generated code

namespace GameActivity2 {
  #region Messages
  /// <summary>
  /// The contract Name is the message name protobuf-net uses, for example when it generates a
  /// schema; properties are matched on the wire only by their ProtoMember numbers, so renumbering a
  /// member breaks compatibility with the other side.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ThackFeedBack_Button")]
  public class S_C_ThackFeedBack_Button : global::ProtoBuf.IExtensible {
    public S_C_ThackFeedBack_Button() {
      // protobuf-net adds decoded entries to the list returned by the getter, and there is no
      // setter, so the list must exist before deserialization starts.
      _itemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>();
    }
    
    private string _sActDesc1;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it holds the default value. The
    /// string goes out as a length-prefixed UTF-8 field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sActDesc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sActDesc1
    {
      get { return _sActDesc1; }
      set { _sActDesc1 = value; }
    }

    private int _nLastRcgNum;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint: the value 5 in field 2 becomes the key
    /// byte 0x10 followed by 0x05, while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLastRcgNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLastRcgNum
    {
      get { return _nLastRcgNum; }
      set { _nLastRcgNum = value; }
    }

    private int _nCanOpenNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCanOpenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCanOpenNum
    {
      get { return _nCanOpenNum; }
      set { _nCanOpenNum = value; }
    }

    /// <summary>
    /// The list is readonly, so callers fill or clear it but cannot replace it; an empty list
    /// writes nothing and decodes back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList;
    /// <summary>
    /// Not marked IsRequired and not packed, so each ItemNode is written as its own
    /// length-delimited field 4 entry, with key byte 0x22, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList
    {
      get { return _itemList; }
    }

    /// <summary>
    /// Holds fields that arrived with numbers this class does not declare; it stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Extensible.GetExtensionObject creates the extension object on demand only when
    /// createIfMissing is true; otherwise it returns the current field, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreasurePlatePanel")]
  public class TreasurePlatePanel : global::ProtoBuf.IExtensible {
    /// <summary>
    /// As in the other classes, the list is created here, because decoded items are added to it in
    /// place.
    /// </summary>
    public TreasurePlatePanel() {
      _itemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>();
    }
    
    private int _nCountDown;
    /// <summary>
    /// Field 1 here, whereas S_C_ThackFeedBack_Button puts sActDesc1 at field 1; each class numbers
    /// its own fields, so equal names in different classes need not share numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountDown
    {
      get { return _nCountDown; }
      set { _nCountDown = value; }
    }

    private string _sActDesc1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sActDesc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sActDesc1
    {
      get { return _sActDesc1; }
      set { _sActDesc1 = value; }
    }

    private string _sActDesc2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sActDesc2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sActDesc2
    {
      get { return _sActDesc2; }
      set { _sActDesc2 = value; }
    }

    private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList;
    [global::ProtoBuf.ProtoMember(4, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList
    {
      get { return _itemList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_TreasurePlate_Button")]
  public class S_C_TreasurePlate_Button : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No collection here, so the constructor has nothing to create; singleItem stays null until it
    /// is set or decoded.
    /// </summary>
    public S_C_TreasurePlate_Button() {}
    
    private string _sActDesc1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sActDesc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sActDesc1
    {
      get { return _sActDesc1; }
      set { _sActDesc1 = value; }
    }

    private global::CommonSpace.ItemNode _singleItem;
    /// <summary>
    /// The nested ItemNode is written as a length-delimited sub-message in field 2; a decoded
    /// instance replaces whatever object the property held before.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"singleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::CommonSpace.ItemNode singleItem
    {
      get { return _singleItem; }
      set { _singleItem = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HappyCollectWordNode")]
  public class HappyCollectWordNode : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both lists are created here because protobuf-net decodes repeated fields into the existing
    /// lists.
    /// </summary>
    public HappyCollectWordNode() {
      _needItemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>();
      _getItemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>();
    }
    
    /// <summary>
    /// needItemList and getItemList are separate repeated fields, 1 and 2; entries of the two lists
    /// can arrive interleaved on the wire, but each list keeps its own order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _needItemList;
    [global::ProtoBuf.ProtoMember(1, Name=@"needItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> needItemList
    {
      get { return _needItemList; }
    }

    private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _getItemList;
    [global::ProtoBuf.ProtoMember(2, Name=@"getItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> getItemList
    {
      get { return _getItemList; }
    }

    /// <summary>
    /// nMaxCount and nAlreadyCount are separate required ints; nothing in this class checks one
    /// against the other, so any limit between them is left to the code that reads them.
    /// </summary>
    private int _nMaxCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxCount
    {
      get { return _nMaxCount; }
      set { _nMaxCount = value; }
    }

    private int _nAlreadyCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nAlreadyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAlreadyCount
    {
      get { return _nAlreadyCount; }
      set { _nAlreadyCount = value; }
    }

    /// <summary>
    /// nNo is the key that C_S_HappyCollectWord_Button and S_C_HappyCollectWord_Button carry, which
    /// lets a reply be matched to one entry of the panel's list.
    /// </summary>
    private int _nNo;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNo
    {
      get { return _nNo; }
      set { _nNo = value; }
    }

    private int _nState;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HappyColectWordPanel")]
  public class HappyColectWordPanel : global::ProtoBuf.IExtensible {
    public HappyColectWordPanel() {
      // The list holds this module's own HappyCollectWordNode type, not ItemNode, so every entry
      // nests two ItemNode lists of its own.
      _itemList = new global::System.Collections.Generic.List<global::GameActivity2.HappyCollectWordNode>();
    }
    
    private int _nCountDown;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountDown
    {
      get { return _nCountDown; }
      set { _nCountDown = value; }
    }

    /// <summary>
    /// Each node is written as a length-delimited field 2 entry; an empty panel sends only
    /// nCountDown.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameActivity2.HappyCollectWordNode> _itemList;
    [global::ProtoBuf.ProtoMember(2, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameActivity2.HappyCollectWordNode> itemList
    {
      get { return _itemList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_HappyCollectWord_Button")]
  public class C_S_HappyCollectWord_Button : global::ProtoBuf.IExtensible {
    public C_S_HappyCollectWord_Button() {}
    
    /// <summary>
    /// Both ints are required, so a request with nNo 3 and nNum 0 still writes both fields: 0x08
    /// 0x03 then 0x10 0x00.
    /// </summary>
    private int _nNo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNo
    {
      get { return _nNo; }
      set { _nNo = value; }
    }

    private int _nNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNum
    {
      get { return _nNum; }
      set { _nNum = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_HappyCollectWord_Button")]
  public class S_C_HappyCollectWord_Button : global::ProtoBuf.IExtensible {
    public S_C_HappyCollectWord_Button() {}
    
    /// <summary>
    /// The reply repeats nNo, so a receiver can find the node in HappyColectWordPanel.itemList with
    /// the same nNo and copy these counts and nState into it.
    /// </summary>
    private int _nNo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNo
    {
      get { return _nNo; }
      set { _nNo = value; }
    }

    private int _nMaxCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nMaxCount
    {
      get { return _nMaxCount; }
      set { _nMaxCount = value; }
    }

    /// <summary>
    /// Field numbers here start at 1 and differ from HappyCollectWordNode, where nAlreadyCount is
    /// field 4, so the two classes cannot decode each other's bytes.
    /// </summary>
    private int _nAlreadyCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nAlreadyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAlreadyCount
    {
      get { return _nAlreadyCount; }
      set { _nAlreadyCount = value; }
    }

    private int _nState;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion Designer generated code
