/*
 * Groups one map's contents into a single message: a required map id plus five repeated
 * sub-message lists under tags 2 to 6, four of PlayerInfoInMap and one of PrincessInfoInMap. The
 * lists are created once in the constructor and exposed through get-only properties.
 * Deserialization and callers therefore append into the same list instances rather than replacing
 * them.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using XLua;
namespace Misc
{
	 [Serializable, ProtoContract(Name=@"S_C_MapInfo")]
	
	
	 public partial class S_C_MapInfo : IExtensible
    {
		/// <summary>
		/// Every list must exist before deserialization because the properties have no setter.
		/// Protobuf-net adds decoded items to the existing instance, so a tag missing from the data
		/// leaves its list empty rather than null.
		/// </summary>
		public S_C_MapInfo() {
			this._teammateList = new List<PlayerInfoInMap>();
			this._myCountryOffice = new List<PlayerInfoInMap>();
			this._leagueCountryOffice = new List<PlayerInfoInMap>();
			this._enemyCountryOffice = new List<PlayerInfoInMap>();
			this._princessList = new List<PrincessInfoInMap>();
		}

		private string _sMapId;
		[ProtoMember(1, IsRequired = true, Name=@"sMapId", DataFormat = DataFormat.Default)]
		public string sMapId
		{
			get => _sMapId;
			set => _sMapId = value;
		}
		
		/// <summary>
		/// Readonly, so the reference never changes after construction and any code holding it sees
		/// later additions.
		/// </summary>
		private readonly List<PlayerInfoInMap> _teammateList;
		[ProtoMember(2, Name=@"teammateList", DataFormat = DataFormat.Default)]
        public List<PlayerInfoInMap> teammateList => _teammateList;

		private readonly List<PlayerInfoInMap> _myCountryOffice;
		[ProtoMember(3, Name=@"myCountryOffice", DataFormat = DataFormat.Default)]
        public List<PlayerInfoInMap> myCountryOffice => _myCountryOffice;

		private readonly List<PlayerInfoInMap> _leagueCountryOffice;
		[ProtoMember(4, Name=@"leagueCountryOffice", DataFormat = DataFormat.Default)]
        public List<PlayerInfoInMap> leagueCountryOffice => _leagueCountryOffice;

		private readonly List<PlayerInfoInMap> _enemyCountryOffice;
		[ProtoMember(5, Name=@"enemyCountryOffice", DataFormat = DataFormat.Default)]
        public List<PlayerInfoInMap> enemyCountryOffice => _enemyCountryOffice;

		private readonly List<PrincessInfoInMap> _princessList;
		[ProtoMember(6, Name=@"princessList", DataFormat = DataFormat.Default)]
        public List<PrincessInfoInMap> princessList => _princessList;

		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
