/*
 * Protobuf-net message for one goods entry: an item ID plus two counters, nPlyCanBuyTimes and
 * nRemainNum, under tags 1 to 3. It appears as the nested goods field of C_S_BuySucc and as the
 * elements of S_C_WineShopPanelInfo.goodsList.
 */
using System;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="GoodsNode")]
	public class GoodsNode : IExtensible
	{
		private int _nItemID;
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nItemID")]
		public int nItemID
		{
			get
			{
				return this._nItemID;
			}
			set
			{
				this._nItemID = value;
			}
		}
		
		private int _nPlyCanBuyTimes;
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nPlyCanBuyTimes")]
		public int nPlyCanBuyTimes
		{
			get
			{
				return this._nPlyCanBuyTimes;
			}
			set
			{
				this._nPlyCanBuyTimes = value;
			}
		}
		
		private int _nRemainNum;
		
		/// <summary>
		/// Tag 3 matches the tag of S_C_UpdateGoodsData.nRemainNum, which keeps the numbering
		/// consistent across the two messages.
		/// </summary>
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nRemainNum")]
		public int nRemainNum
		{
			get
			{
				return this._nRemainNum;
			}
			set
			{
				this._nRemainNum = value;
			}
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
