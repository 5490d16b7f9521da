/*
 * Defines a protobuf-net message of three required 32-bit integers, nDragonId, nColumnId and
 * nAutoBuy, tagged 1 to 3. Fields with unknown tags are kept, so they survive a read-and-write
 * round trip.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace RaiseDragons
{
	[Serializable, ProtoContract(Name=@"C_S_ReqCulture")]
	public class C_S_ReqCulture : IExtensible
	{
		
		private int _nDragonId;

		/// <summary>
		/// IsRequired means the value is written on every serialize, even when it is 0;
		/// TwosComplement encodes it as a plain varint.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nDragonId", DataFormat = DataFormat.TwosComplement)]
		public int nDragonId
		{
			get { return this._nDragonId; }
			set { this._nDragonId = value; }
		}

		private int _nColumnId;

		[ProtoMember(2, IsRequired = true, Name=@"nColumnId", DataFormat = DataFormat.TwosComplement)]
		public int nColumnId
		{
			get { return this._nColumnId; }
			set { this._nColumnId = value; }
		}

		private int _nAutoBuy;

		[ProtoMember(3, IsRequired = true, Name=@"nAutoBuy", DataFormat = DataFormat.TwosComplement)]
		public int nAutoBuy
		{
			get { return this._nAutoBuy; }
			set { this._nAutoBuy = value; }
		}

    private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
		
	}
}
