/*
 * One rank row with a required rank number, a name and a param string, as protobuf fields 1 to 3.
 * The integer is a plain varint and both strings are length-delimited UTF-8.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "SelfServerActRankList")]
	public class SelfServerActRankList : IExtensible
	{
		private int _iRank;
		private string _sName;
		private string _param;

		[ProtoMember(1, IsRequired = true, Name = "iRank", DataFormat = DataFormat.TwosComplement)]
		public int iRank
		{
			get
			{
				return this._iRank;
			}
			set
			{
				this._iRank = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "sName", DataFormat = DataFormat.Default)]
		public string sName
		{
			get
			{
				return this._sName;
			}
			set
			{
				this._sName = value;
			}
		}

		/// <summary>
		/// Carried as an opaque string. Nothing in this type parses or checks its content.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "param", DataFormat = DataFormat.Default)]
		public string param
		{
			get
			{
				return this._param;
			}
			set
			{
				this._param = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
