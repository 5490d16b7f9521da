/*
 * Nested protobuf-net contracts: S_C_KillEnemyRank holds two KillEnemyRankStu blocks plus integer
 * totals, and each KillEnemyRankStu holds a repeated list of RankStu rows. Decoding fills the
 * graph top-down, creating the nested blocks and appending rows to each block's list. Every field
 * is required except list, which is repeated, and nWinCountry, which is optional. nWinCountry uses
 * a nullable field with a Specified flag so that an absent value can be told apart from a sent 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace EscortPrincess
{
	[Serializable]
	[ProtoContract(Name="RankStu")]
	public class RankStu : IExtensible
	{
		private int _nRank;

		private string _sRoleId;

		private string _sName;

		private int _nKillNum;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nRank", DataFormat=DataFormat.TwosComplement)]
		public int nRank
		{
			get
			{
				return _nRank;
			}
			set
			{
				_nRank = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="sRoleId", DataFormat=DataFormat.Default)]
		public string sRoleId
		{
			get
			{
				return _sRoleId;
			}
			set
			{
				_sRoleId = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="sName", DataFormat=DataFormat.Default)]
		public string sName
		{
			get
			{
				return _sName;
			}
			set
			{
				_sName = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="nKillNum", DataFormat=DataFormat.TwosComplement)]
		public int nKillNum
		{
			get
			{
				return _nKillNum;
			}
			set
			{
				_nKillNum = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	[Serializable]
	[ProtoContract(Name="KillEnemyRankStu")]
	public class KillEnemyRankStu : IExtensible
	{
		private int _nCountryId;

		/// <summary>
		/// Readonly and preset, so list is never null; with no setter, ProtoBuf adds decoded rows
		/// into this same instance, and an empty list writes nothing for tag 2.
		/// </summary>
		private readonly List<RankStu> _list = new List<RankStu>();

		private int _nTotalKillNum;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nCountryId", DataFormat=DataFormat.TwosComplement)]
		public int nCountryId
		{
			get
			{
				return _nCountryId;
			}
			set
			{
				_nCountryId = value;
			}
		}

		/// <summary>
		/// A repeated field may be absent, which decodes as an empty list; rows keep wire order and
		/// nothing here sorts them by nRank.
		/// </summary>
		[ProtoMember(2, Name="list", DataFormat=DataFormat.Default)]
		public List<RankStu> list
		{
			get
			{
				return _list;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="nTotalKillNum", DataFormat=DataFormat.TwosComplement)]
		public int nTotalKillNum
		{
			get
			{
				return _nTotalKillNum;
			}
			set
			{
				_nTotalKillNum = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	[Serializable]
	[ProtoContract(Name="S_C_KillEnemyRank")]
	public class S_C_KillEnemyRank : IExtensible
	{
		private KillEnemyRankStu _offensiveInfo;

		private KillEnemyRankStu _defenderInfo;

		private int _nMyRank;

		private int _nMyKillNum;

		private int _nUseTime;

		/// <summary>
		/// null means tag 6 was absent or cleared; the public getter hides this by returning 0.
		/// </summary>
		private int? _nWinCountry;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="offensiveInfo", DataFormat=DataFormat.Default)]
		public KillEnemyRankStu offensiveInfo
		{
			get
			{
				return _offensiveInfo;
			}
			set
			{
				_offensiveInfo = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="defenderInfo", DataFormat=DataFormat.Default)]
		public KillEnemyRankStu defenderInfo
		{
			get
			{
				return _defenderInfo;
			}
			set
			{
				_defenderInfo = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="nMyRank", DataFormat=DataFormat.TwosComplement)]
		public int nMyRank
		{
			get
			{
				return _nMyRank;
			}
			set
			{
				_nMyRank = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="nMyKillNum", DataFormat=DataFormat.TwosComplement)]
		public int nMyKillNum
		{
			get
			{
				return _nMyKillNum;
			}
			set
			{
				_nMyKillNum = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="nUseTime", DataFormat=DataFormat.TwosComplement)]
		public int nUseTime
		{
			get
			{
				return _nUseTime;
			}
			set
			{
				_nUseTime = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name="nWinCountry", DataFormat=DataFormat.TwosComplement)]
		public int nWinCountry
		{
			get
			{
				// An unset value reads as 0, so check nWinCountrySpecified to tell an absent field
				// from a sent 0.
				return _nWinCountry ?? 0;
			}
			set
			{
				// Any assignment, including 0, marks the field as present, so it will be
				// serialized.
				_nWinCountry = value;
			}
		}

		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids; it
		/// only reflects whether _nWinCountry has a value.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool nWinCountrySpecified
		{
			get
			{
				return _nWinCountry.HasValue;
			}
			set
			{
				// Acts only when the requested state differs from the current one. For example, if
				// the field is unset and set to true, nWinCountry reads 0, so it becomes 0 and
				// present; if it holds 5 and is set to false, it becomes null; setting true while
				// 5 is stored keeps 5.
				if (value == !_nWinCountry.HasValue)
				{
					_nWinCountry = (value ? new int?(nWinCountry) : null);
				}
			}
		}

		/// <summary>
		/// ProtoBuf finds ShouldSerialize plus the member name by convention to decide whether to
		/// write tag 6, so renaming either member breaks the link.
		/// </summary>
		private bool ShouldSerializenWinCountry()
		{
			return nWinCountrySpecified;
		}

		/// <summary>
		/// Reset plus the member name is the matching convention hook; it returns the member to its
		/// unset, null state.
		/// </summary>
		private void ResetnWinCountry()
		{
			nWinCountrySpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
