/*
 * Protobuf-net message with four repeated fields (index, job type, name and contribution), each
 * kept in its own list rather than as a list of records. Nothing here ties the lengths of the
 * lists together, so a consumer that reads entry i from each list relies on the sender filling all
 * four in step.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Guildtree
{
	[Serializable]
	[ProtoContract(Name="TreeContributeRank")]
	public class TreeContributeRank : IExtensible
	{
		private readonly List<int> _nIndex;
		
		/// <summary>
		/// Without IsPacked, each integer is written with its own tag, so three entries produce
		/// three tag-value pairs under tag 1.
		/// </summary>
		[ProtoMember(1, DataFormat=DataFormat.TwosComplement, Name="nIndex")]
		public List<int> nIndex
		{
			get
			{
				return this._nIndex;
			}
		}
		
		private readonly List<int> _nJobType;
		
		[ProtoMember(2, DataFormat=DataFormat.TwosComplement, Name="nJobType")]
		public List<int> nJobType
		{
			get
			{
				return this._nJobType;
			}
		}
		
		private readonly List<string> _strName;
		
		[ProtoMember(3, DataFormat=DataFormat.Default, Name="strName")]
		public List<string> strName
		{
			get
			{
				return this._strName;
			}
		}
		
		private readonly List<int> _nContribute;
		
		[ProtoMember(4, DataFormat=DataFormat.TwosComplement, Name="nContribute")]
		public List<int> nContribute
		{
			get
			{
				return this._nContribute;
			}
		}
		
		public TreeContributeRank()
		{
			this._nIndex = new List<int>();
			this._nJobType = new List<int>();
			this._strName = new List<string>();
			this._nContribute = new List<int>();
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
