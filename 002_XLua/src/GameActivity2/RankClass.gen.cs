/*
 * Declares protobuf-net message contracts for ranking data: RankPlayerData describes one entry,
 * S_C_ServerSyncRank carries a list of such entries after its own header fields, and
 * S_C_CrossUpdateRank carries a single update with the same optional parameter set. Required
 * fields sit in plain backing fields, while optional ones sit in nullable backing fields where
 * null means absent. A paired Specified property and the ShouldSerialize and Reset methods expose
 * that presence to the serializer, so an optional field is written only when its backing field is
 * non-null. Fields read from the wire that a contract does not declare are kept in each instance's
 * extension object.
 */
namespace GameActivity2
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankPlayerData")]
    public class RankPlayerData : global::ProtoBuf.IExtensible
    {
        private int _iPlayerServerId;
        /// <summary>
        /// The ProtoMember number is the field's identity on the wire. IsRequired = true makes the
        /// value be written even when it is 0. TwosComplement encodes it as a plain varint, so a
        /// negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iPlayerServerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iPlayerServerId
        {
            get { return this._iPlayerServerId; }
            set { this._iPlayerServerId = value; }
        }
        private string _sRoleId;
        /// <summary>
        /// Required string with no default: the getter returns the backing field unchanged, so it
        /// stays null until something assigns it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return this._sRoleId; }
            set { this._sRoleId = value; }
        }
        private string _sName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return this._sName; }
            set { this._sName = value; }
        }
        private int _iRecordTm;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iRecordTm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRecordTm
        {
            get { return this._iRecordTm; }
            set { this._iRecordTm = value; }
        }
        private string _iParam1;
        /// <summary>
        /// Although its name starts like the int members, this member is a string and goes on the
        /// wire as length-delimited text under field 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iParam1
        {
            get { return this._iParam1; }
            set { this._iParam1 = value; }
        }
        /// <summary>
        /// Null in this backing field is what marks iParam2 as absent. The int getter hides that by
        /// returning 0, so reading 0 does not tell whether the field was set or received.
        /// </summary>
        private int? _iParam2;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iParam2
        {
            get { return this._iParam2 == null ? default(int) : (int)this._iParam2; }
            // Any assignment, even of 0, makes the field present and therefore serialized.
            set { this._iParam2 = value; }
        }

        /// <summary>
        /// Hidden from XML serialization and property grids, so it serves only the protobuf
        /// presence logic and code that reads it directly.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iParam2Specified
        {
            get { return this._iParam2 != null; }
            set
            {
                // The setter acts only when the requested presence differs from the current one:
                // true with a null field, or false with a stored value. A repeat of the current
                // state leaves the stored number untouched.
                if (value == (this._iParam2 == null))
                {
                    // Turning presence on stores the getter's current result, which for a null
                    // field is 0. On a fresh instance, iParam2Specified = true leaves iParam2
                    // reading 0, but it is now written on the wire. Turning presence off stores
                    // null.
                    this._iParam2 = value ? this.iParam2 : (int?)null;
                }
            }
        }
        // ShouldSerializeiParam2 is referenced via reflection, do not remove
        private bool ShouldSerializeiParam2() { return iParam2Specified; }

        // ResetiParam2 is referenced via reflection, do not remove
        private void ResetiParam2()
        {
            // Clears the value through the Specified setter, so after a reset the field reads as 0
            // and is omitted when serialized.
            iParam2Specified = false;
        }

        /// <summary>
        /// Same presence scheme as iParam2: null means absent, the getter yields 0, and any
        /// assignment marks the field present.
        /// </summary>
        private int? _iParam3;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iParam3
        {
            get { return this._iParam3 == null ? default(int) : (int)this._iParam3; }
            set { this._iParam3 = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iParam3Specified
        {
            get { return this._iParam3 != null; }
            set
            {
                if (value == (this._iParam3 == null))
                {
                    this._iParam3 = value ? this.iParam3 : (int?)null;
                }
            }
        }
        // ShouldSerializeiParam3 is referenced via reflection, do not remove
        private bool ShouldSerializeiParam3() { return iParam3Specified; }

        // ResetiParam3 is referenced via reflection, do not remove
        private void ResetiParam3()
        {
            iParam3Specified = false;
        }

        private string _sParam1;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"sParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sParam1
        {
            // An absent string reads as the empty string, so callers must check sParam1Specified
            // to tell absence apart from an empty value that was actually sent.
            get { return this._sParam1 ?? ""; }
            set { this._sParam1 = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sParam1Specified
        {
            get { return this._sParam1 != null; }
            set
            {
                if (value == (this._sParam1 == null))
                {
                    // Enabling presence on a null field stores "" from the getter, so the field
                    // becomes present as an empty string; disabling it stores null.
                    this._sParam1 = value ? this.sParam1 : (string)null;
                }
            }
        }
        // ShouldSerializesParam1 is referenced via reflection, do not remove
        private bool ShouldSerializesParam1() { return sParam1Specified; }

        // ResetsParam1 is referenced via reflection, do not remove
        private void ResetsParam1()
        {
            sParam1Specified = false;
        }

        /// <summary>
        /// Created lazily, this holds fields the contract does not declare, so data read with extra
        /// field numbers stays attached to the instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false, this can return null when nothing has been stored. With
        /// true, the shared helper creates the extension object and saves it back through the ref
        /// argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Header fields 1 to 4 are all required and are followed by a repeated list of entries at
    /// field 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_ServerSyncRank")]
    public class S_C_ServerSyncRank : global::ProtoBuf.IExtensible
    {
        private int _nCurUpdateCnt;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCurUpdateCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurUpdateCnt
        {
            get { return this._nCurUpdateCnt; }
            set { this._nCurUpdateCnt = value; }
        }
        private int _nRankType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRankType
        {
            get { return this._nRankType; }
            set { this._nRankType = value; }
        }
        private string _sRoleId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return this._sRoleId; }
            set { this._sRoleId = value; }
        }
        private string _strFirstImage;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"strFirstImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strFirstImage
        {
            get { return this._strFirstImage; }
            set { this._strFirstImage = value; }
        }
        /// <summary>
        /// The list is created with the instance and cannot be replaced, so callers fill it with
        /// Add or Clear. An empty list writes no field-5 entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankPlayerData> _list = new global::System.Collections.Generic.List<RankPlayerData>();
        /// <summary>
        /// A repeated field takes no IsRequired flag. Each RankPlayerData is written as its own
        /// nested message under field 5, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankPlayerData> list
        {
            get { return this._list; }
        }

        /// <summary>
        /// Same extension holder as in RankPlayerData: it keeps undeclared fields read for this
        /// message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries the same optional trio iParam2, iParam3 and sParam1 as RankPlayerData, but under
    /// field numbers 3 to 5 instead of 6 to 8. The two messages are therefore not wire-compatible,
    /// even where their members share names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_CrossUpdateRank")]
    public class S_C_CrossUpdateRank : global::ProtoBuf.IExtensible
    {
        private int _iRankType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRankType
        {
            get { return this._iRankType; }
            set { this._iRankType = value; }
        }
        private string _iParam1;
        /// <summary>
        /// Another string member despite its name, here required at field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string iParam1
        {
            get { return this._iParam1; }
            set { this._iParam1 = value; }
        }
        private int? _iParam2;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iParam2
        {
            get { return this._iParam2 == null ? default(int) : (int)this._iParam2; }
            set { this._iParam2 = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iParam2Specified
        {
            get { return this._iParam2 != null; }
            set
            {
                if (value == (this._iParam2 == null))
                {
                    // Same rule as in RankPlayerData: switching presence on for a null field
                    // stores 0, switching it off stores null, and repeating the current state does
                    // nothing.
                    this._iParam2 = value ? this.iParam2 : (int?)null;
                }
            }
        }
        // ShouldSerializeiParam2 is referenced via reflection, do not remove
        private bool ShouldSerializeiParam2() { return iParam2Specified; }

        // ResetiParam2 is referenced via reflection, do not remove
        private void ResetiParam2()
        {
            iParam2Specified = false;
        }

        private int? _iParam3;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iParam3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iParam3
        {
            get { return this._iParam3 == null ? default(int) : (int)this._iParam3; }
            set { this._iParam3 = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iParam3Specified
        {
            get { return this._iParam3 != null; }
            set
            {
                if (value == (this._iParam3 == null))
                {
                    // Enabling presence keeps an existing number and fills an absent one with 0,
                    // so the field is then serialized even though the caller never chose a value.
                    this._iParam3 = value ? this.iParam3 : (int?)null;
                }
            }
        }
        // ShouldSerializeiParam3 is referenced via reflection, do not remove
        private bool ShouldSerializeiParam3() { return iParam3Specified; }

        // ResetiParam3 is referenced via reflection, do not remove
        private void ResetiParam3()
        {
            iParam3Specified = false;
        }

        private string _sParam1;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sParam1
        {
            // Reads as "" when absent, so sParam1Specified is the only way to see whether a value
            // was set or received.
            get { return this._sParam1 ?? ""; }
            set { this._sParam1 = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sParam1Specified
        {
            get { return this._sParam1 != null; }
            set
            {
                if (value == (this._sParam1 == null))
                {
                    this._sParam1 = value ? this.sParam1 : (string)null;
                }
            }
        }
        // ShouldSerializesParam1 is referenced via reflection, do not remove
        private bool ShouldSerializesParam1() { return sParam1Specified; }

        // ResetsParam1 is referenced via reflection, do not remove
        private void ResetsParam1()
        {
            // Resetting through the Specified setter nulls the backing field. This both makes
            // ShouldSerializesParam1 return false and makes the getter return "".
            sParam1Specified = false;
        }

        /// <summary>
        /// Per-instance store for undeclared fields; the explicit interface method below creates it
        /// only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
