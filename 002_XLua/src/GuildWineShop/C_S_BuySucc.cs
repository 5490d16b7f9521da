/*
 * Protobuf-net message that combines a remaining total buy count in field 1 with one nested
 * GoodsNode in field 2, so a single message carries both the counter and a goods entry.
 */
using System;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="C_S_BuySucc")]
	public class C_S_BuySucc : IExtensible
	{
		private int _nPlyRemainTotalBuyTimes;
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nPlyRemainTotalBuyTimes")]
		public int nPlyRemainTotalBuyTimes
		{
			get
			{
				return this._nPlyRemainTotalBuyTimes;
			}
			set
			{
				this._nPlyRemainTotalBuyTimes = value;
			}
		}
		
		/// <summary>
		/// No constructor creates this, so it stays null until it is assigned or filled by
		/// deserialization.
		/// </summary>
		private GoodsNode _goods;
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default, Name="goods")]
		public GoodsNode goods
		{
			get
			{
				return this._goods;
			}
			set
			{
				this._goods = value;
			}
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
