/*
 * Describes one guild war award as a protobuf-net message: an integer title in field 1 and a
 * repeated list of item entries in field 2, each written as a nested sGuildWarItemInfo message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GuildWar
{
	[Serializable]
	[ProtoContract(Name="sGuildWarAwardInfo")]
	public class sGuildWarAwardInfo : IExtensible
	{
		private int _nTitle;
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nTitle")]
		public int nTitle
		{
			get
			{
				return this._nTitle;
			}
			set
			{
				this._nTitle = value;
			}
		}
		
		/// <summary>
		/// There is no setter, so deserialization appends into this list, which the constructor
		/// creates.
		/// </summary>
		private readonly List<sGuildWarItemInfo> _itemList;
		
		[ProtoMember(2, DataFormat=DataFormat.Default, Name="itemList")]
		public List<sGuildWarItemInfo> itemList
		{
			get
			{
				return this._itemList;
			}
		}
		
		public sGuildWarAwardInfo()
		{
			this._itemList = new List<sGuildWarItemInfo>();
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
