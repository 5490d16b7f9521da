/*
 * Defines the protobuf-net message contracts for a flag-grab battle: server-to-client snapshots
 * and updates of team and personal scores, an end-of-match result, a timer message, and one client
 * request with no fields. Each class only holds data; protobuf-net reads the ProtoContract and
 * ProtoMember attributes to map each property to a numbered wire field, so a peer only understands
 * a message if it uses the same tag numbers and types. The classes share no state. The only
 * nesting is that Msg_S2C_EndInfo carries repeated RankRoleInfo entries and CommonSpace.ItemNode
 * entries.
 */
namespace GrabFlagWar{

	/// <summary>
	/// Full state sent as one message with twelve required fields in tag order 1 to 12. Team
	/// credits sit at tags 4 to 6 here, but other messages carry them under different tags.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_FieldInfo")]
	public class Msg_S2C_FieldInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net needs a parameterless constructor by default, because it builds an empty
		/// instance and then assigns each field as it is decoded.
		/// </summary>
		public Msg_S2C_FieldInfo() {}
		
		private int _nMyTeamId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint. Small non-negative values take one or
		/// two bytes, but any negative value takes ten bytes on the wire. IsRequired makes
		/// protobuf-net write the field even when it holds 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nMyTeamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyTeamId
		{
			get { return _nMyTeamId;}
			set { _nMyTeamId = value;}
		}
		private int _nLeftTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nLeftTime
		{
			get { return _nLeftTime;}
			set { _nLeftTime = value;}
		}
		private int _nCreditMax;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCreditMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nCreditMax
		{
			get { return _nCreditMax;}
			set { _nCreditMax = value;}
		}
		private int _nRedCredit;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nRedCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nRedCredit
		{
			get { return _nRedCredit;}
			set { _nRedCredit = value;}
		}
		private int _nBlueCredit;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nBlueCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nBlueCredit
		{
			get { return _nBlueCredit;}
			set { _nBlueCredit = value;}
		}
		private int _nYellowCredit;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nYellowCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nYellowCredit
		{
			get { return _nYellowCredit;}
			set { _nYellowCredit = value;}
		}
		private int _nMyCredit;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nMyCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyCredit
		{
			get { return _nMyCredit;}
			set { _nMyCredit = value;}
		}
		private int _nMyKillPlayerCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nMyKillPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyKillPlayerCount
		{
			get { return _nMyKillPlayerCount;}
			set { _nMyKillPlayerCount = value;}
		}
		private int _nMyKillMonCount;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nMyKillMonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyKillMonCount
		{
			get { return _nMyKillMonCount;}
			set { _nMyKillMonCount = value;}
		}
		private string _sBornMapId;
		/// <summary>
		/// DataFormat.Default on a string means a length-prefixed UTF-8 field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"sBornMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public string sBornMapId
		{
			get { return _sBornMapId;}
			set { _sBornMapId = value;}
		}
		private string _sX;
		/// <summary>
		/// The coordinates travel as text rather than numbers, so a receiver that needs numeric
		/// positions has to parse sX and sY itself.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"sX", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public string sX
		{
			get { return _sX;}
			set { _sX = value;}
		}
		private string _sY;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"sY", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public string sY
		{
			get { return _sY;}
			set { _sY = value;}
		}
		/// <summary>
		/// Stays null until unknown fields are met during decoding or an extension object is
		/// requested with creation enabled.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation: protobuf-net calls it to store fields whose tags
		/// this class does not declare, so they survive a decode and re-encode. With
		/// createIfMissing false and nothing stored, it returns null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	
	/// <summary>
	/// Carries only the three team credits, under tags 1 to 3. These are not the tags used in
	/// Msg_S2C_FieldInfo, so the two classes cannot decode each other's bytes even though the
	/// property names match.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_UpdateTeamInfo")]
	public class Msg_S2C_UpdateTeamInfo : global::ProtoBuf.IExtensible
	{
		public Msg_S2C_UpdateTeamInfo() {}
		
		private int _nRedCredit;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRedCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nRedCredit
		{
			get { return _nRedCredit;}
			set { _nRedCredit = value;}
		}
		private int _nBlueCredit;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nBlueCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nBlueCredit
		{
			get { return _nBlueCredit;}
			set { _nBlueCredit = value;}
		}
		private int _nYellowCredit;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nYellowCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nYellowCredit
		{
			get { return _nYellowCredit;}
			set { _nYellowCredit = value;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	
	/// <summary>
	/// Per-player counters under tags 1 to 3. Msg_S2C_FieldInfo sends the same three values at tags
	/// 7 to 9.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_UpdateMyInfo")]
	public class Msg_S2C_UpdateMyInfo : global::ProtoBuf.IExtensible
	{
		public Msg_S2C_UpdateMyInfo() {}
		
		private int _nMyCredit;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nMyCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyCredit
		{
			get { return _nMyCredit;}
			set { _nMyCredit = value;}
		}
		private int _nMyKillPlayerCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nMyKillPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyKillPlayerCount
		{
			get { return _nMyKillPlayerCount;}
			set { _nMyKillPlayerCount = value;}
		}
		private int _nMyKillMonCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nMyKillMonCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nMyKillMonCount
		{
			get { return _nMyKillMonCount;}
			set { _nMyKillMonCount = value;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// A pair of item id and count, both required, so both are written even when 0.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAdwardItem")]
	public class sAdwardItem : global::ProtoBuf.IExtensible
	{
		public sAdwardItem() {}
		
		private int _nItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nItemId
		{
			get { return _nItemId;}
			set { _nItemId = value;}
		}
		private int _nItemCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nItemCount
		{
			get { return _nItemCount;}
			set { _nItemCount = value;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	
	/// <summary>
	/// One row of the ranking carried in Msg_S2C_EndInfo.rankList. The name is a length-prefixed
	/// string, and the three counters are varints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankRoleInfo")]
	public class RankRoleInfo : global::ProtoBuf.IExtensible
	{
		public RankRoleInfo() {}
		
		private string _playerName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public string playerName
		{
			get { return _playerName;}
			set { _playerName = value;}
		}
		private int _nCredit;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCredit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nCredit
		{
			get { return _nCredit;}
			set { _nCredit = value;}
		}
		private int _nKillPlayerCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nKillPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nKillPlayerCount
		{
			get { return _nKillPlayerCount;}
			set { _nKillPlayerCount = value;}
		}
		private int _nBeKilledPlayerCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nBeKilledPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nBeKilledPlayerCount
		{
			get { return _nBeKilledPlayerCount;}
			set { _nBeKilledPlayerCount = value;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	
	/// <summary>
	/// Result sent at match end: a win flag, two repeated lists and a remaining time value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_EndInfo")]
	public class Msg_S2C_EndInfo : global::ProtoBuf.IExtensible
	{
		public Msg_S2C_EndInfo() {}
		
		/// <summary>
		/// A bool with DataFormat.Default is written as a one-byte varint, 0 or 1, and IsRequired
		/// makes it appear even when false.
		/// </summary>
		private bool _bWin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public bool bWin
		{
			get { return _bWin;}
			set { _bWin = value;}
		}
		/// <summary>
		/// The list is created once and has no setter. protobuf-net fills it by calling Add, so
		/// decoding into an instance that already holds rows appends to them rather than replacing
		/// them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RankRoleInfo> _rankList = new global::System.Collections.Generic.List<RankRoleInfo>();
		/// <summary>
		/// A repeated field without IsRequired: an empty list writes no bytes at all. Each
		/// RankRoleInfo is written as its own length-prefixed sub-message under tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public global::System.Collections.Generic.List<RankRoleInfo> rankList
		{
			get { return _rankList;}
		}
  
		/// <summary>
		/// Same append-on-decode rule as rankList. Entries are CommonSpace.ItemNode messages under
		/// tag 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _itemList = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();
		[global::ProtoBuf.ProtoMember(3, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		
		public global::System.Collections.Generic.List<CommonSpace.ItemNode> itemList
		{
			get { return _itemList;}
		}
  
		private int _nLeftTime;
		/// <summary>
		/// Tag 4 follows the two lists, so field order on the wire is set by the tag numbers and
		/// not by declaration order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nLeftTime
		{
			get { return _nLeftTime;}
			set { _nLeftTime = value;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	
	/// <summary>
	/// One required int under tag 1, written even when it is 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_CloseTimer")]
	public class Msg_S2C_CloseTimer : global::ProtoBuf.IExtensible
	{
		public Msg_S2C_CloseTimer() {}
		
		private int _nData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int nData
		{
			get { return _nData;}
			set { _nData = value;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	
	/// <summary>
	/// Client request with no declared fields. Encoded on its own, it produces an empty body unless
	/// extension data was stored, so the request is recognised by how it is routed and not by its
	/// content.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_GetRewardAndLeave")]
	public class Msg_C2S_GetRewardAndLeave : global::ProtoBuf.IExtensible
	{
		public Msg_C2S_GetRewardAndLeave() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
}
