/*
 * Protobuf-net message that carries an item ID under tag 1 and a remaining count under tag 3. No
 * member uses tag 2.
 */
using System;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="S_C_UpdateGoodsData")]
	public class S_C_UpdateGoodsData : IExtensible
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
		
		/// <summary>
		/// Tag 3 lines up with GoodsNode.nRemainNum, so the count sits at the same tag in both
		/// messages. Renumbering it changes the wire format.
		/// </summary>
		private int _nRemainNum;
		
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
