/*
 * Defines protobuf-net message contracts for a server list and for cross-server and guard level-up
 * data. ServerInfos is the top-level message: it holds repeated ServerInfoNode and PlayInfoNode
 * entries. ServerCrossRequest and SC_GuardLevelUpInfo are separate messages, and the latter nests
 * a repeated list of SC_GuardInfo. Most scalar fields are marked required; the two news strings
 * are optional and use a Specified/ShouldSerialize/Reset trio to tell "absent" apart from "empty".
 * Every class implements IExtensible so that fields it does not declare are kept in a per-instance
 * extension object.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace ServerInfoProto
{
	/// <summary>
	/// Contract tags 1 to 8 are required scalars, tag 9 is a repeated int list, and tags 10 and 11
	/// are optional strings; the tag numbers, not the property names, must match the other side of
	/// the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerInfoNode")]
	public class ServerInfoNode : global::ProtoBuf.IExtensible
	{
		public ServerInfoNode() {
		}
		
		private int _iMasterServerID;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it holds the default 0;
		/// TwosComplement encodes it as a plain varint, so a negative value takes ten bytes on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iMasterServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMasterServerID
		{
			get { return _iMasterServerID; }
			set { _iMasterServerID = value; }
		}
		private int _iServerID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iServerID
		{
			get { return _iServerID; }
			set { _iServerID = value; }
		}
		private string _strServerName;
		/// <summary>
		/// Unlike the news strings, this getter has no null fallback, so it returns null until a
		/// value is set or decoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"strServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strServerName
		{
			get { return _strServerName; }
			set { _strServerName = value; }
		}
		private int _iBelongFlag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iBelongFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iBelongFlag
		{
			get { return _iBelongFlag; }
			set { _iBelongFlag = value; }
		}
		private int _iIndex;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iIndex
		{
			get { return _iIndex; }
			set { _iIndex = value; }
		}
		private int _iStartDay;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"iStartDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iStartDay
		{
			get { return _iStartDay; }
			set { _iStartDay = value; }
		}
		private int _iFortressState;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"iFortressState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iFortressState
		{
			get { return _iFortressState; }
			set { _iFortressState = value; }
		}
		private int _iFortressIcon;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"iFortressIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iFortressIcon
		{
			get { return _iFortressIcon; }
			set { _iFortressIcon = value; }
		}
		/// <summary>
		/// Getter-only and readonly, so callers and the deserializer add to this one instance
		/// rather than replacing it; without IsPacked each element is written with its own tag 9.
		/// </summary>
		private readonly List<int> _aFortressTakes = new List<int>();
		[global::ProtoBuf.ProtoMember(9, Name=@"aFortressTakes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> aFortressTakes
		{
			get { return _aFortressTakes; }
		}

		private string _strNormalNews;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"strNormalNews", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strNormalNews
		{
			// The getter hides null behind "", but the backing field stays null, and that null is
			// what marks the field as absent for serialization.
			get { return _strNormalNews ?? ""; }
			set { _strNormalNews = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool strNormalNewsSpecified
		{
			// True only when a value, even "", has been assigned or decoded.
			get { return this._strNormalNews != null; }
			set
			{
				// Acts only when the requested state differs from the current one. Setting true
				// while the field is null assigns the getter's "" fallback, so the field becomes
				// present and empty. Setting false while it holds text sets it to null. Any other
				// call leaves the field unchanged.
				if (value == (this._strNormalNews == null))
					this._strNormalNews = value ? this.strNormalNews : (string)null;
			}
		}

		/// <summary>
		/// protobuf-net finds this method by its ShouldSerialize name pattern, so a null field is
		/// left out of the output while an explicit "" is still written.
		/// </summary>
		private bool ShouldSerializestrNormalNews()
		{
			return strNormalNewsSpecified;
		}

		/// <summary>
		/// Found by the Reset name pattern; it clears the field back to null, which the getter
		/// reports as "".
		/// </summary>
		private void ResetstrNormalNews()
		{
			strNormalNewsSpecified = false;
		}

		private string _strBreakingNews;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"strBreakingNews", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strBreakingNews
		{
			// Same null-to-empty fallback as strNormalNews; absence is tracked on the backing
			// field only.
			get { return _strBreakingNews ?? ""; }
			set { _strBreakingNews = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool strBreakingNewsSpecified
		{
			get { return this._strBreakingNews != null; }
			set
			{
				// Mirrors the strNormalNewsSpecified setter. Setting true on a null field stores
				// "". Setting false on a non-null field stores null.
				if (value == (this._strBreakingNews == null))
					this._strBreakingNews = value ? this.strBreakingNews : (string) null;
			}
		}

		/// <summary>
		/// Lets the serializer skip tag 11 while the backing field is null.
		/// </summary>
		private bool ShouldSerializestrBreakingNews()
		{
			return strBreakingNewsSpecified;
		}

		private void ResetstrBreakingNews()
		{
			strBreakingNewsSpecified = false;
		}

		/// <summary>
		/// Holds fields read from the wire whose tags this contract does not declare, so they can
		/// be written back out. The Extensible helper allocates it only when createIfMissing is
		/// true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Per-player entry with five required fields; its tag numbering differs from ServerInfoNode,
	/// where the server IDs sit at tags 1 and 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayInfoNode")]
	public class PlayInfoNode : global::ProtoBuf.IExtensible
	{
		public PlayInfoNode() {

		}
		
		/// <summary>
		/// Required string with no null fallback; the getter returns null until a value is set or
		/// decoded.
		/// </summary>
		private string _strPlayName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strPlayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strPlayName
		{
			get { return _strPlayName; }
			set { _strPlayName = value; }
		}
		private int _iMasterServerID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iMasterServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMasterServerID
		{
			get { return _iMasterServerID; }
			set { _iMasterServerID = value; }
		}
		private int _iServerID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iServerID
		{
			get { return _iServerID; }
			set { _iServerID = value; }
		}
		private int _iOpenStatus;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iOpenStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iOpenStatus
		{
			get { return _iOpenStatus; }
			set { _iOpenStatus = value; }
		}
		private int _iCountDown;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"iCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCountDown
		{
			get { return _iCountDown; }
			set { _iCountDown = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerInfos")]
	public class ServerInfos : global::ProtoBuf.IExtensible
	{
		public ServerInfos() {
		}
		
		/// <summary>
		/// Repeated nested messages under tag 1; each element is encoded as its own
		/// length-delimited ServerInfoNode. The list is created inline so it is never null.
		/// </summary>
		private readonly List<ServerInfoNode> _ServerInfoNodes = new List<ServerInfoNode>();
		[global::ProtoBuf.ProtoMember(1, Name=@"ServerInfoNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ServerInfoNode> ServerInfoNodes
		{
			get { return _ServerInfoNodes; }
		}

		/// <summary>
		/// Tag 2 carries the player entries; like tag 1, the list is getter-only and the
		/// deserializer appends to it.
		/// </summary>
		private readonly List<PlayInfoNode> _PlayInfoNodes = new List<PlayInfoNode>();
		[global::ProtoBuf.ProtoMember(2, Name=@"PlayInfoNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayInfoNode> PlayInfoNodes
		{
			get { return _PlayInfoNodes; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Request message whose four fields are all required ints, tags 1 to 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerCrossRequest")]
	public class ServerCrossRequest : global::ProtoBuf.IExtensible
	{
		public ServerCrossRequest() {

		}
		
		private int _iOptType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iOptType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iOptType
		{
			get { return _iOptType; }
			set { _iOptType = value; }
		}
		private int _iMasterServerID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iMasterServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iMasterServerID
		{
			get { return _iMasterServerID; }
			set { _iMasterServerID = value; }
		}
		private int _iToServerID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iToServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iToServerID
		{
			get { return _iToServerID; }
			set { _iToServerID = value; }
		}
		private int _iRequestEventID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"iRequestEventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRequestEventID
		{
			get { return _iRequestEventID; }
			set { _iRequestEventID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Pair of required ints under tags 1 and 2.
    /// </summary>
    [global::System.Serializable]
    [ProtoContract(Name = @"SC_GuardInfo")]
    public class SC_GuardInfo : global::ProtoBuf.IExtensible
    {
        public SC_GuardInfo()
        {
        }

        private int _iExp;
        [ProtoMember(1, IsRequired = true, Name = @"iExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iExp
        {
            get { return _iExp; }
            set { _iExp = value; }
        }

        private int _iLevel;
        [ProtoMember(2, IsRequired = true, Name = @"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable]
    [ProtoContract(Name = @"SC_GuardLevelUpInfo")]
    public class SC_GuardLevelUpInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The readonly list is created here rather than at its declaration; it has to be assigned
        /// before use, because the property offers no setter to supply one later.
        /// </summary>
        public SC_GuardLevelUpInfo()
        {
            this._aGuardInfos = new List<SC_GuardInfo>();
        }

        private int _iPrestige;
        [ProtoMember(1, IsRequired = true, Name = @"iPrestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPrestige
        {
            get { return _iPrestige; }
            set { _iPrestige = value; }
        }

        private int _iMyPrestige;
        [ProtoMember(2, IsRequired = true, Name = @"iMyPrestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iMyPrestige
        {
            get { return _iMyPrestige; }
            set { _iMyPrestige = value; }
        }

        /// <summary>
        /// Readonly with only a getter, so callers and the deserializer add to this one instance
        /// rather than replacing it.
        /// </summary>
        private readonly List<SC_GuardInfo> _aGuardInfos;
        /// <summary>
        /// Repeated SC_GuardInfo messages under tag 3; with no IsRequired, an empty list writes
        /// nothing for this tag.
        /// </summary>
        [ProtoMember(3, Name = @"aGuardInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SC_GuardInfo> aGuardInfos
        {
            get { return _aGuardInfos; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
