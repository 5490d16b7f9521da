/*
 * Protobuf-net contract with five integers and one string, all required, all plain pass-through
 * properties with no checks or derived values. Fields are read and written under tags 1 to 6, the
 * integers as varints and mapId as a length-prefixed string. Unknown tags are preserved through
 * extensionObject, so re-encoding a decoded panel keeps them.
 */
using System;
using ProtoBuf;

namespace EscortPrincess
{
	[Serializable]
	[ProtoContract(Name="S_C_PrincessDataPanel")]
	public class S_C_PrincessDataPanel : IExtensible
	{
		private int _offensiveCountryId;

		private int _defenderCountryId;

		private int _princessRemainHpPer;

		private int _countdown;

		private string _mapId;

		private int _nRemainAddHpTimes;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="offensiveCountryId", DataFormat=DataFormat.TwosComplement)]
		public int offensiveCountryId
		{
			get
			{
				return _offensiveCountryId;
			}
			set
			{
				_offensiveCountryId = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="defenderCountryId", DataFormat=DataFormat.TwosComplement)]
		public int defenderCountryId
		{
			get
			{
				return _defenderCountryId;
			}
			set
			{
				_defenderCountryId = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="princessRemainHpPer", DataFormat=DataFormat.TwosComplement)]
		public int princessRemainHpPer
		{
			get
			{
				return _princessRemainHpPer;
			}
			set
			{
				_princessRemainHpPer = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="countdown", DataFormat=DataFormat.TwosComplement)]
		public int countdown
		{
			get
			{
				return _countdown;
			}
			set
			{
				_countdown = value;
			}
		}

		/// <summary>
		/// The only string field; a default-format string is written as length-prefixed UTF-8
		/// bytes.
		/// </summary>
		[ProtoMember(5, IsRequired=true, Name="mapId", DataFormat=DataFormat.Default)]
		public string mapId
		{
			get
			{
				return _mapId;
			}
			set
			{
				_mapId = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="nRemainAddHpTimes", DataFormat=DataFormat.TwosComplement)]
		public int nRemainAddHpTimes
		{
			get
			{
				return _nRemainAddHpTimes;
			}
			set
			{
				_nRemainAddHpTimes = value;
			}
		}

		/// <summary>
		/// Same lazy extension-store access as the other contracts; passing false does not
		/// allocate.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
