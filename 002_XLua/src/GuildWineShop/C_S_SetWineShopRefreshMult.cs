/*
 * Protobuf-net message with a single required integer, nMult, written as a varint under tag 1.
 */
using System;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="C_S_SetWineShopRefreshMult")]
	public class C_S_SetWineShopRefreshMult : IExtensible
	{
		private int _nMult;
		
		/// <summary>
		/// Because IsRequired forces the write, a zero still costs two bytes here: one tag byte and
		/// one value byte.
		/// </summary>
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
