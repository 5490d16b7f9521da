/*
 * Protobuf-net message that bundles wine shop panel state under tags 1 to 4: a remaining total buy
 * count, a refresh multiplier, a repeated list of GoodsNode entries and a wine level. The
 * constructor creates the list and it has no setter, so deserialization fills the existing
 * instance. Each element is written as its own length-delimited GoodsNode under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="S_C_WineShopPanelInfo")]
	public class S_C_WineShopPanelInfo : IExtensible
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
		
		private int _nRefreshMult;
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nRefreshMult")]
		public int nRefreshMult
		{
			get
			{
				return this._nRefreshMult;
			}
			set
			{
				this._nRefreshMult = value;
			}
		}
		
		private readonly List<GoodsNode> _goodsList;
		
		[ProtoMember(3, DataFormat=DataFormat.Default, Name="goodsList")]
		public List<GoodsNode> goodsList
		{
			get
			{
				return this._goodsList;
			}
		}
		
		private int _nWineLevel;
		
		/// <summary>
		/// The field is declared after the list, but its wire identity comes from tag 4, not from
		/// the order of declaration.
		/// </summary>
		[ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nWineLevel")]
		public int nWineLevel
		{
			get
			{
				return this._nWineLevel;
			}
			set
			{
				this._nWineLevel = value;
			}
		}
		
		public S_C_WineShopPanelInfo()
		{
			this._goodsList = new List<GoodsNode>();
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
