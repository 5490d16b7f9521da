/*
 * Wraps a single int purifyLevel as protobuf-net field 1; because it is required, a level of zero
 * is still written, so the encoded message always contains that field.
 */
using System;
using ProtoBuf;
namespace item
{
  
  [Serializable]
  [ProtoContract(Name = @"PurifyData")]
  public class PurifyData : IExtensible
  {
    private int _purifyLevel;
    private IExtension extensionObject;

    public PurifyData()
    {
    }

    [ProtoMember(1, IsRequired = true, Name = "purifyLevel", DataFormat = DataFormat.TwosComplement)]
    public int purifyLevel
    {
      get
      {
        return this._purifyLevel;
      }
      set
      {
        this._purifyLevel = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
