/*
 * Mirrors AttrInfo but with string values: an int key as field 1 and a repeated list of
 * ParamKeyValue entries as field 2, nested inside ExtraData.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace item
{
  
  [ProtoContract(Name = @"ParamInfo")]
  [Serializable]
  public class ParamInfo : IExtensible
  {
    private int _key;
    /// <summary>
    /// Created once in the constructor and exposed without a setter, so deserialization appends
    /// decoded entries into this same list.
    /// </summary>
    private readonly List<ParamKeyValue> _kvList;
    private IExtension extensionObject;

    public ParamInfo()
    {
      this._kvList = new List<ParamKeyValue>();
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
    public List<ParamKeyValue> kvList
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
