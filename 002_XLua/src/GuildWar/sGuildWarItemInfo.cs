/*
 * Protobuf-net message that pairs an item ID with a count; sGuildWarAwardInfo.itemList uses it as
 * its element type.
 */
using System;
using ProtoBuf;

namespace GuildWar
{
	[Serializable]
	[ProtoContract(Name="sGuildWarItemInfo")]
	public class sGuildWarItemInfo : IExtensible
	{
		private int _nItemID;
		
		/// <summary>
		/// TwosComplement keeps plain varint encoding, so a negative ID costs ten bytes on the
		/// wire. IsRequired makes the field be written even when it is zero.
		/// </summary>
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
		
		private int _nCount;
		
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nCount")]
		public int nCount
		{
			get
			{
				return this._nCount;
			}
			set
			{
				this._nCount = value;
			}
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
