/*
 * Defines a protobuf-net message of four required numbers, nKey, a 64-bit nValue, nStar and nLock,
 * tagged 1 to 4. Every field is written on each serialize, and fields with unknown tags are held
 * in the extension object.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace RaiseDragons
{
	[Serializable, ProtoContract(Name=@"WashAttributeStu")]
	public class WashAttributeStu : IExtensible
	{
		
		private int _nKey;

		[ProtoMember(1, IsRequired = true, Name=@"nKey", DataFormat = DataFormat.TwosComplement)]
		public int nKey
		{
			get { return this._nKey; }
			set { this._nKey = value; }
		}

		private long _nValue;

		/// <summary>
		/// Stored as a long and encoded as a varint, so values outside the int range fit; a
		/// negative value takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"nValue", DataFormat = DataFormat.TwosComplement)]
		public long nValue
		{
			get { return this._nValue; }
			set { this._nValue = value; }
		}

		private int _nStar;

		[ProtoMember(3, IsRequired = true, Name=@"nStar", DataFormat = DataFormat.TwosComplement)]
		public int nStar
		{
			get { return this._nStar; }
			set { this._nStar = value; }
		}

		private int _nLock;

		[ProtoMember(4, IsRequired = true, Name=@"nLock", DataFormat = DataFormat.TwosComplement)]
		public int nLock
		{
			get { return this._nLock; }
			set { this._nLock = value; }
		}

    private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
		
	}
}
