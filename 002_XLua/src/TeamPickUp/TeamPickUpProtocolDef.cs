/*
 * Declares three protobuf-net message contracts for shared item pickup. sPickInfos carries a
 * repeated list of sPickItemInfo entries, sRemoveItem a repeated list of int keys, and
 * cItemOperation one type code with one key. Both lists are readonly and getter-only, so decoding
 * appends into them.
 */
namespace TeamPickUp
{
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
  
  [Serializable, ProtoContract(Name=@"sPickInfos")]
  public partial class sPickInfos : IExtensible
  {
    /// <summary>
    /// Each entry is encoded as a length-prefixed sub-message under tag 1. An empty list writes no
    /// bytes.
    /// </summary>
    private readonly List<sPickItemInfo> _sItemList = new List<sPickItemInfo>();
    [ProtoMember(1, Name=@"sItemList", DataFormat = DataFormat.Default)]
    public List<sPickItemInfo> sItemList
    {
      get { return _sItemList; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"sRemoveItem")]
  public partial class sRemoveItem : IExtensible
  {
    /// <summary>
    /// Written unpacked by default: every key gets its own tag-1 varint. For example, three keys
    /// produce three tag-and-value pairs.
    /// </summary>
    private readonly List<int> _sRemoveKey = new List<int>();
    [ProtoMember(1, Name=@"sRemoveKey", DataFormat = DataFormat.TwosComplement)]
    public List<int> sRemoveKey
    {
      get { return _sRemoveKey; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    
  [Serializable, ProtoContract(Name=@"cItemOperation")]
  public partial class cItemOperation : IExtensible
  {
    private int _cType;
    private int _cKey;
    [ProtoMember(1, IsRequired = true, Name=@"cType", DataFormat = DataFormat.TwosComplement)]
    public int cType
    {
      get { return _cType; }
      set { _cType = value; }
    }
    /// <summary>
    /// Because it is required, a key of 0 is still written to the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"cKey", DataFormat = DataFormat.TwosComplement)]
    public int cKey
    {
      get { return _cKey; }
      set { _cKey = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
