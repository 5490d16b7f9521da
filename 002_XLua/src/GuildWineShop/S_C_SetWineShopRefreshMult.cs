/*
 * Protobuf-net message with one required integer, nMult, under tag 1. Its layout is the same as
 * C_S_SetWineShopRefreshMult, so the bytes of one decode as the other.
 */
using System;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="S_C_SetWineShopRefreshMult")]
	public class S_C_SetWineShopRefreshMult : IExtensible
	{
		private int _nMult;
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nMult")]
		public int nMult
		{
			get
			{
				return this._nMult;
			}
			set
			{
				this._nMult = value;
			}
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
