/*
 * Defines one entry of an AttrInfo group as a protobuf-net message that pairs an int subKey with a
 * 64-bit value, both required varint fields.
 */
using System;
using ProtoBuf;
namespace item
{
  
  [Serializable]
  [ProtoContract(Name = @"AttrKeyValue")]
  public class AttrKeyValue : IExtensible
  {
    private int _subKey;
    
    private long _value;
    private IExtension extensionObject;

    public AttrKeyValue()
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

    /// <summary>
    /// TwosComplement writes the long as a plain varint, so small positives stay short while any
    /// negative value, such as -1, takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = "value", DataFormat = DataFormat.TwosComplement)]
    public long value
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
