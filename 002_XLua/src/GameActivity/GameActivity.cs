/*
 * Defines two protobuf-net message contracts for activity notifications. Most optional scalar
 * fields are kept in a nullable or reference backing field, so an unset field stays distinct from
 * zero or an empty string. Each public getter hides that null by returning 0 or "". The matching
 * Specified property reports and toggles whether the field is present. The private ShouldSerialize
 * and Reset methods follow protobuf-net's naming convention, so the serializer writes a field only
 * when it is present and clears it on reset.
 */
namespace GameActivity
{
	/// <summary>
	/// Message with eight fields. Field 5 is the only required one and field 8 is a nested message;
	/// the rest are optional ints or strings.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotifyActivityInfo")]
	public class NotifyActivityInfo : global::ProtoBuf.IExtensible
	{
		public NotifyActivityInfo() {}

		/// <summary>
		/// Null means the field was never set or was not present in the decoded data.
		/// </summary>
		private int? _nID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nID
		{
			// Returns 0 when absent, so callers must check nIDSpecified to tell a missing ID from
			// an ID of zero.
			get => this._nID ?? default;
			set => this._nID = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nIDSpecified
		{
			get => this._nID != null;
			set
			{
				// True only when the requested state differs from the current one. For example,
				// null with value true gives true, and 5 with value false gives true. Setting true
				// when the field already holds 7 changes nothing and keeps 7.
				bool flag = value == (this._nID == null);
				if (flag)
				{
					// When switched on, the field takes the getter's fallback of 0. When switched
					// off, it goes back to null, which drops the stored number.
					this._nID = (value ? new int?(this.nID) : default);
				}
			}
		}

		/// <summary>
		/// protobuf-net looks up these names by reflection, so they work while private. Renaming a
		/// field without renaming its helpers would silently change what gets written.
		/// </summary>
		private bool ShouldSerializenID() => this.nIDSpecified;
		private void ResetnID() => this.nIDSpecified = false;

		private int? _nLeftTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLeftTime
		{
			get => this._nLeftTime ?? default;
			set => this._nLeftTime = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLeftTimeSpecified
		{
			get => this._nLeftTime != null;
			set
			{
				bool flag = value == (this._nLeftTime == null);
				if (flag)
				{
					this._nLeftTime = (value ? new int?(this.nLeftTime) : default);
				}
			}
		}
		private bool ShouldSerializenLeftTime() => this.nLeftTimeSpecified;
		private void ResetnLeftTime() => this.nLeftTimeSpecified = false;

		private string _nDesp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nDesp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nDesp
		{
			// The getter turns null into "". However, nDespSpecified tests the backing field, so
			// an assigned empty string counts as present and is written, while null is omitted.
			get => this._nDesp ?? "";
			set => this._nDesp = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nDespSpecified
		{
			get => this._nDesp != null;
			set
			{
				bool flag = value == (this._nDesp == null);
				if (flag)
				{
					// Turning presence on from null stores "" via the getter. Turning it off
					// stores null.
					this._nDesp = (value ? this.nDesp : null);
				}
			}
		}
		private bool ShouldSerializenDesp() => this.nDespSpecified;
		private void ResetnDesp() => this.nDespSpecified = false;

		/// <summary>
		/// Same string pattern as nDesp: null is absent, and any assigned value, including "", is
		/// written as field 4.
		/// </summary>
		private string _coinString;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="coinString", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string coinString
		{
			get => this._coinString ?? "";
			set => this._coinString = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool coinStringSpecified
		{
			get => this._coinString != null;
			set
			{
				bool flag = value == (this._coinString == null);
				if (flag)
				{
					this._coinString = (value ? this.coinString : null);
				}
			}
		}
		private bool ShouldSerializecoinString() => this.coinStringSpecified;
		private void ResetcoinString() => this.coinStringSpecified = false;

		/// <summary>
		/// Plain int with IsRequired and no Specified pair. It is always written, so an unassigned
		/// instance sends 0 for field 5.
		/// </summary>
		private int _nType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get => this._nType;
			set => this._nType = value;
		}

		/// <summary>
		/// Optional field 6, following the same nullable pattern as nID.
		/// </summary>
		private int? _openUID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="openUID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int openUID
		{
			get => this._openUID ?? default;
			set => this._openUID = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool openUIDSpecified
		{
			get => this._openUID != null;
			set
			{
				bool flag = value == (this._openUID == null);
				if (flag)
				{
					this._openUID = (value ? new int?(this.openUID) : default);
				}
			}
		}
		private bool ShouldSerializeopenUID() => this.openUIDSpecified;
		private void ResetopenUID() => this.openUIDSpecified = false;

		/// <summary>
		/// Optional field 7, following the same nullable pattern as nID.
		/// </summary>
		private int? _openRankID;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="openRankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int openRankID
		{
			get => this._openRankID ?? default;
			set => this._openRankID = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool openRankIDSpecified
		{
			get => this._openRankID != null;
			set
			{
				bool flag = value == (this._openRankID == null);
				if (flag)
				{
					this._openRankID = (value ? new int?(this.openRankID) : default);
				}
			}
		}
		private bool ShouldSerializeopenRankID() => this.openRankIDSpecified;
		private void ResetopenRankID() => this.openRankIDSpecified = false;

		/// <summary>
		/// Nested message with no Specified helper. Null means field 8 is left out, as
		/// DefaultValue(null) also states.
		/// </summary>
		private RankSinglePlayerInfo _rankFirstPlayerInfo;
		[global::System.ComponentModel.DefaultValue(null)]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="rankFirstPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public RankSinglePlayerInfo rankFirstPlayerInfo
		{
			get => this._rankFirstPlayerInfo;
			set => this._rankFirstPlayerInfo = value;
		}

		/// <summary>
		/// Holds fields found in decoded data that this class does not declare. It starts null and
		/// is only created when protobuf-net asks with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
	}

	/// <summary>
	/// Change notification with four optional ints and no required field. With nothing set, no
	/// declared field is written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotifyActivityChange")]
	public class NotifyActivityChange : global::ProtoBuf.IExtensible
	{
		public NotifyActivityChange() {}

		/// <summary>
		/// Null marks field 1 as absent. The getter below reports 0 in that case.
		/// </summary>
		private int? _nSubID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="nSubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSubID
		{
			get => this._nSubID ?? default;
			set => this._nSubID = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSubIDSpecified
		{
			get => this._nSubID != null;
			set
			{
				bool flag = value == (this._nSubID == null);
				if (flag)
				{
					// Same toggle as in nIDSpecified: enabling it on an absent field stores 0, and
					// disabling it clears any stored value.
					this._nSubID = (value ? new int?(this.nSubID) : default);
				}
			}
		}

		private bool ShouldSerializenSubID() => this.nSubIDSpecified;
		private void ResetnSubID() => this.nSubIDSpecified = false;

		private int? _nState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get => this._nState ?? default;
			set => this._nState = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nStateSpecified
		{
			get => this._nState != null;
			set
			{
				bool flag = value == (this._nState == null);
				if (flag)
				{
					this._nState = (value ? new int?(this.nState) : default);
				}
			}
		}
		private bool ShouldSerializenState() => this.nStateSpecified;
		private void ResetnState() => this.nStateSpecified = false;

		private int? _nTotalCnt;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nTotalCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTotalCnt
		{
			get => this._nTotalCnt ?? default;
			set => this._nTotalCnt = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTotalCntSpecified
		{
			get => this._nTotalCnt != null;
			set
			{
				// Presence is tracked separately from the count, so an explicit total of 0 is sent
				// while an unset total is not.
				bool flag = value == (this._nTotalCnt == null);
				if (flag)
				{
					this._nTotalCnt = (value ? new int?(this.nTotalCnt) : default);
				}
			}
		}
		private bool ShouldSerializenTotalCnt() => this.nTotalCntSpecified;
		private void ResetnTotalCnt() => this.nTotalCntSpecified = false;

		private int? _nRemainCnt;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="nRemainCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainCnt
		{
			get => this._nRemainCnt ?? default;
			set => this._nRemainCnt = value;
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRemainCntSpecified
		{
			get => this._nRemainCnt != null;
			set
			{
				// Only acts on a real change of presence, so setting true on an existing count
				// keeps that count.
				bool flag = value == (this._nRemainCnt == null);
				if (flag)
				{
					this._nRemainCnt = (value ? new int?(this.nRemainCnt) : default);
				}
			}
		}

		private bool ShouldSerializenRemainCnt() => this.nRemainCntSpecified;
		private void ResetnRemainCnt() => this.nRemainCntSpecified = false;

		/// <summary>
		/// Same lazily created store for fields that are not declared here, kept per instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
	}
}
