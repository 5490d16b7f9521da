/*
 * Defines one ParamInfo entry as a protobuf-net message that pairs a varint int subKey with a
 * string value.
 */
using System;
using ProtoBuf;
namespace item
{
  
  [Serializable]
  [ProtoContract(Name = @"ParamKeyValue")]
  public class ParamKeyValue : IExtensible
  {
    private int _subKey;
    /// <summary>
    /// Written as length-prefixed UTF-8 in field 2; the constructor assigns nothing, so it stays
    /// null until set.
    /// </summary>
    private string _value;
    private IExtension extensionObject;

    public ParamKeyValue()
    {
    }

    [ProtoMember(1, IsRequired = true, Name = "subKey", DataFormat = DataFormat.TwosComplement)]
    public int subKey
    {
      get
      {
        return this._subKey;
      }
      set
      {
        this._subKey = value;
      }
    }

    [ProtoMember(2, IsRequired = true, Name = "value", DataFormat = DataFormat.Default)]
    public string value
    {
      get
      {
        return this._value;
      }
      set
      {
        this._value = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
