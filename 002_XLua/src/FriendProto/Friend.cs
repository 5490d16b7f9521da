/*
 * Defines protobuf-net messages for friend requests and stranger lookups: a list of request
 * entries each wrapping one player info, a handling message naming a target role with two integer
 * flags, a list of role id strings, and a list of role id and online state pairs. Lists are
 * readonly with no setters, so a reader fills the existing instance and the reference is never
 * null. Required scalars are always written, and every class keeps unrecognized fields in its
 * extension object so they are echoed back when serialized.
 */
namespace FriendProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendAllRequestInfo")]
  public class S_C_SendAllRequestInfo : global::ProtoBuf.IExtensible
  {
    public S_C_SendAllRequestInfo() {}
    
    /// <summary>
    /// Each sRequestInfo is written as its own length-delimited record with tag 0x0A; an empty list
    /// emits nothing, so a reader gets an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<sRequestInfo> _listInfo = new global::System.Collections.Generic.List<sRequestInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"listInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sRequestInfo> listInfo
    {
      get { return _listInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sRequestInfo")]
  public class sRequestInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this parameterless constructor to create each entry before filling its
    /// fields.
    /// </summary>
    public sRequestInfo() {}
    
    /// <summary>
    /// Nested PlayerFacadeInfo message written length-delimited under tag 1; IsRequired makes
    /// protobuf-net treat its absence in incoming data as an error.
    /// </summary>
    private CommonSpace.PlayerFacadeInfo _PlayerInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CommonSpace.PlayerFacadeInfo PlayerInfo
    {
      get { return _PlayerInfo; }
      set { _PlayerInfo = value; }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it holds
    /// fields this contract does not declare.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_HandleRequest")]
  public class C_S_HandleRequest : global::ProtoBuf.IExtensible
  {
    public C_S_HandleRequest() {}
    
    private string _strTargetRoleID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTargetRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strTargetRoleID
    {
      get { return _strTargetRoleID; }
      set { _strTargetRoleID = value; }
    }
    /// <summary>
    /// nAgree and nOneKey are plain ints encoded as varints; the code gives them no fixed range,
    /// and a value of 0 is still written because the members are required.
    /// </summary>
    private int _nAgree = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAgree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAgree
    {
      get { return _nAgree; }
      set { _nAgree = value; }
    }
    private int _nOneKey = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nOneKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOneKey
    {
      get { return _nOneKey; }
      set { _nOneKey = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrangerDataStu")]
  public class StrangerDataStu : global::ProtoBuf.IExtensible
  {
    public StrangerDataStu() {}
    
    private string _sRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sRoleId
    {
      get { return _sRoleId; }
      set { _sRoleId = value; }
    }
    /// <summary>
    /// Varint-encoded after tag 0x10; a state of 1 costs two bytes in total, while a negative state
    /// costs eleven.
    /// </summary>
    private int _nOnlineState = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nOnlineState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOnlineState
    {
      get { return _nOnlineState; }
      set { _nOnlineState = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReqStrangerData")]
  public class C_S_ReqStrangerData : global::ProtoBuf.IExtensible
  {
    public C_S_ReqStrangerData() {}
    
    /// <summary>
    /// Repeated string field: each id is written as a separate length-prefixed entry under tag
    /// 0x0A, so two ids produce two tagged records.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _sRoleIdList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"sRoleIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> sRoleIdList
    {
      get { return _sRoleIdList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendStrangerData")]
  public class S_C_SendStrangerData : global::ProtoBuf.IExtensible
  {
    public S_C_SendStrangerData() {}
    
    /// <summary>
    /// Holds the StrangerDataStu replies; entries are appended in wire order, so their order
    /// matches the order they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StrangerDataStu> _list = new global::System.Collections.Generic.List<StrangerDataStu>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StrangerDataStu> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
