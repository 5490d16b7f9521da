/*
 * Protobuf-net message that holds an item ID and a quantity as required varint fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace GuildWineShop
{
	[Serializable]
	[ProtoContract(Name="C_S_Buy")]
	public class C_S_Buy : IExtensible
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
		
		private int _nNum;
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nNum")]
		public int nNum
		{
			get
			{
				return this._nNum;
			}
			set
			{
				this._nNum = value;
			}
		}
		
		/// <summary>
		/// Holds fields that deserialization did not recognize, so they survive re-serialization.
		/// Extensible.GetExtensionObject creates it lazily, and only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
