/*
 * Carries one int key paired with a 64-bit value as a protobuf-net message, and keeps unknown
 * fields in a lazily created extension object.
 */
namespace Mount
{
  using ProtoBuf;
  using System;
  using System.Diagnostics;

  [ProtoContract(Name="attrKeyValue"), Serializable]
  public class attrKeyValue : IExtensible
  {
    private int _nKey;
    private long _nValue;
    private IExtension extensionObject;

    [ProtoMember(1, Name="nKey", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nKey
    {
      [DebuggerHidden]
      get
      {
        return this._nKey;
      }
      [DebuggerHidden]
      set
      {
        this._nKey = value;
      }
    }
    /// <summary>
    /// TwosComplement writes a plain varint with no zigzag step. A small positive nValue takes one
    /// or two bytes, but any negative one, for example -1, takes ten.
    /// </summary>
    [ProtoMember(2, Name="nValue", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public long nValue
    {
      [DebuggerHidden]
      get
      {
        return this._nValue;
      }
      [DebuggerHidden]
      set
      {
        this._nValue = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
