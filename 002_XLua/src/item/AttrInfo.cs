/*
 * Holds one keyed group of integer attributes as a protobuf-net message: key is field 1, and each
 * AttrKeyValue in kvList is written as a repeated nested message in field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace item
{
  
  [Serializable]
  [ProtoContract(Name = @"AttrInfo")]
  public class AttrInfo : IExtensible
  {
    private int _key;
    /// <summary>
    /// Readonly and built in the constructor, so it is never null; deserialization appends decoded
    /// entries through the getter-only property.
    /// </summary>
    private readonly List<AttrKeyValue> _kvList;
    private IExtension extensionObject;

    public AttrInfo()
    {
      this._kvList = new List<AttrKeyValue>();
    }

    [ProtoMember(1, IsRequired = true, Name = "key", DataFormat = DataFormat.TwosComplement)]
    public int key
    {
      get
      {
        return this._key;
      }
      set
      {
        this._key = value;
      }
    }

    [ProtoMember(2, Name = "kvList", DataFormat = DataFormat.Default)]
    public List<AttrKeyValue> kvList
    {
      get
      {
        return this._kvList;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
