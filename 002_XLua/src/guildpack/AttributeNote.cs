/*
 * Protobuf message pairing two required int32 fields, nKey (tag 1) and nValue (tag 2); the
 * extension slot keeps unrecognized fields so they survive a read-then-write round trip.
 */
using System;
using ProtoBuf;

namespace guildpack
{
  [Serializable]
  [ProtoContract(Name = @"AttributeNote")]
  public class AttributeNote : IExtensible
  {
    private int _nKey;
    private int _nValue;
    private IExtension extensionObject;

    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nKey", DataFormat = DataFormat.TwosComplement)]
    public int nKey
    {
		get { return _nKey; }
		set { _nKey = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"nValue", DataFormat = DataFormat.TwosComplement)]
    public int nValue
    {
		get { return _nValue; }
		set { _nValue = value; }
    }

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
