/*
 * Protocol-buffer contracts for team and player listings: TeamStu describes one team in fifteen
 * required fields (group id, type, leader fields, member count, apply flag, creation time and
 * limit values), PlayerStu describes one player in eight, and S_C_NearbyTeams and
 * S_C_NearbyPlayers each wrap a repeated list of them. protobuf-net serializes every type by tag
 * number, so the tags must stay in step with the peer's schema. The list wrappers own their lists
 * and expose no setter, so callers fill them by adding entries rather than by assigning a new
 * list.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GroupProto
{
	[ProtoContract(Name = "TeamStu")]
	[System.Serializable]
	public class TeamStu : IExtensible
	{

		/// <summary>
		/// Each numeric field here is IsRequired, so it is written even at its default; a zero
		/// ngroupId still costs two bytes, one tag byte and one value byte.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "ngroupId", DataFormat = DataFormat.TwosComplement)]
		public int ngroupId
		{
			get;set;
		}

		[ProtoMember(2, IsRequired = true, Name = "nsmallType", DataFormat = DataFormat.TwosComplement)]
		public int nsmallType
		{
			get;set;
		}

		/// <summary>
		/// long fields use 64-bit varints: a value below 128 fits in one byte, and each further
		/// seven bits adds a byte, so 300 takes two.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "nLeaderRoleID", DataFormat = DataFormat.TwosComplement)]
		public long nLeaderRoleID
		{
			get;set;
		}

		/// <summary>
		/// DataFormat.Default on a string means a length prefix followed by UTF-8 bytes.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = "sleaderName", DataFormat = DataFormat.Default)]
		public string sleaderName
		{
			get;set;
		}

		[ProtoMember(5, IsRequired = true, Name = "nleaderLevel", DataFormat = DataFormat.TwosComplement)]
		public int nleaderLevel
		{
			get;set;
		}

		[ProtoMember(6, IsRequired = true, Name = "nmemberCount", DataFormat = DataFormat.TwosComplement)]
		public int nmemberCount
		{
			get;set;
		}

		[ProtoMember(7, IsRequired = true, Name = "nhadApply", DataFormat = DataFormat.TwosComplement)]
		public int nhadApply
		{
			get;set;
		}

		[ProtoMember(8, IsRequired = true, Name = "ncreateTime", DataFormat = DataFormat.TwosComplement)]
		public int ncreateTime
		{
			get;set;
		}

		[ProtoMember(9, IsRequired = true, Name = "nleaderIcon", DataFormat = DataFormat.TwosComplement)]
		public int nleaderIcon
		{
			get;set;
		}

		[ProtoMember(10, IsRequired = true, Name = "nleaderIconBg", DataFormat = DataFormat.TwosComplement)]
		public int nleaderIconBg
		{
			get;set;
		}

		[ProtoMember(11, IsRequired = true, Name = "nleaderGender", DataFormat = DataFormat.TwosComplement)]
		public int nleaderGender
		{
			get;set;
		}

		[ProtoMember(12, IsRequired = true, Name = "nleaderJob", DataFormat = DataFormat.TwosComplement)]
		public int nleaderJob
		{
			get;set;
		}

		[ProtoMember(13, IsRequired = true, Name = "nlimitLevel", DataFormat = DataFormat.TwosComplement)]
		public int nlimitLevel
		{
			get;set;
		}

		[ProtoMember(14, IsRequired = true, Name = "nlimitCE", DataFormat = DataFormat.TwosComplement)]
		public long nlimitCE
		{
			get;set;
		}

		[ProtoMember(15, IsRequired = true, Name = "nMyGuildGroup", DataFormat = DataFormat.TwosComplement)]
		public long nMyGuildGroup
		{
			get;set;
		}

		/// <summary>
		/// Stores any fields whose tags this class does not declare, so they survive a
		/// decode-then-encode round trip.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The store is created on first use only when createIfMissing is true; otherwise the
			// field may stay null.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "PlayerStu")]
	[System.Serializable]
	public class PlayerStu : IExtensible
	{

		[ProtoMember(1, IsRequired = true, Name = "nRoleID", DataFormat = DataFormat.TwosComplement)]
		public long nRoleID
		{
			get;set;
		}

		[ProtoMember(2, IsRequired = true, Name = "sName", DataFormat = DataFormat.Default)]
		public string sName
		{
			get;set;
		}

		[ProtoMember(3, IsRequired = true, Name = "nCompat", DataFormat = DataFormat.TwosComplement)]
		public long nCompat
		{
			get;set;
		}

		[ProtoMember(4, IsRequired = true, Name = "nJob", DataFormat = DataFormat.TwosComplement)]
		public int nJob
		{
			get;set;
		}

		[ProtoMember(5, IsRequired = true, Name = "nLevel", DataFormat = DataFormat.TwosComplement)]
		public int nLevel
		{
			get;set;
		}

		[ProtoMember(6, IsRequired = true, Name = "nCid", DataFormat = DataFormat.TwosComplement)]
		public int nCid
		{
			get;set;
		}

		[ProtoMember(7, IsRequired = true, Name = "nGender", DataFormat = DataFormat.TwosComplement)]
		public int nGender
		{
			get;set;
		}

		[ProtoMember(8, IsRequired = true, Name = "sGuildName", DataFormat = DataFormat.Default)]
		public string sGuildName
		{
			get;set;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S_C_NearbyTeams")]
	[System.Serializable]
	public class S_C_NearbyTeams : IExtensible
	{

		/// <summary>
		/// Deserialization appends each TeamStu read under tag 1 to this list rather than replacing
		/// it.
		/// </summary>
		private readonly List<TeamStu> _list = new List<TeamStu>();

		[ProtoMember(1, Name = "list", DataFormat = DataFormat.Default)]
		public List<TeamStu> list
		{
			get { return _list; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S_C_NearbyPlayers")]
	[System.Serializable]
	public class S_C_NearbyPlayers : IExtensible
	{

		private readonly List<PlayerStu> _list = new List<PlayerStu>();

		/// <summary>
		/// The players list uses tag 2, unlike tag 1 in S_C_NearbyTeams; a peer must send players
		/// under tag 2, or protobuf-net leaves this list empty and keeps the data in the extension
		/// store instead.
		/// </summary>
		[ProtoMember(2, Name = "list", DataFormat = DataFormat.Default)]
		public List<PlayerStu> list
		{
			get { return _list; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
