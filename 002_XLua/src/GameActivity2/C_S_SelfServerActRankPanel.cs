/*
 * Request message carrying one required integer, nActType, which protobuf-net writes as field 1 in
 * plain varint form. Fields it does not declare are kept in an extension store that is created
 * only on demand.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "C_S_SelfServerActRankPanel")]
	public class C_S_SelfServerActRankPanel : IExtensible
	{
		private int _nActType;

		[ProtoMember(1, IsRequired = true, Name = "nActType", DataFormat = DataFormat.TwosComplement)]
		public int nActType
		{
			get
			{
				return this._nActType;
			}
			set
			{
				this._nActType = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
