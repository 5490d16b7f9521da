/*
 * Protobuf-net message with two integers, nCamp and nAllce, around a guild name string. All three
 * are marked required, so each is written even when it holds its default value.
 */
using System;
using ProtoBuf;

namespace GuildWar
{
	[Serializable]
	[ProtoContract(Name="sGuildWarJoinInfo")]
	public class sGuildWarJoinInfo : IExtensible
	{
		private int _nCamp;
		
		[ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nCamp")]
		public int nCamp
		{
			get
			{
				return this._nCamp;
			}
			set
			{
				this._nCamp = value;
			}
		}
		
		private string _strGuildName;
		
		/// <summary>
		/// The string goes on the wire as length-delimited UTF-8 bytes under tag 2. The wire format
		/// uses the tag number, not the Name given here.
		/// </summary>
		[ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default, Name="strGuildName")]
		public string strGuildName
		{
			get
			{
				return this._strGuildName;
			}
			set
			{
				this._strGuildName = value;
			}
		}
		
		private int _nAllce;
		
		[ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="nAllce")]
		public int nAllce
		{
			get
			{
				return this._nAllce;
			}
			set
			{
				this._nAllce = value;
			}
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
