/*
 * Declares three protobuf-net message contracts that have no logic beyond property access; each
 * carries an int id as field 1 followed by further required fields. Ints are written as plain
 * varints, and the two string fields as UTF-8 bytes behind a length prefix. Every member is
 * IsRequired, so zero values are still emitted. Each class keeps unread fields in its own
 * extension object.
 */
namespace BossMeet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S_C_CanbeDamage")]
    public class S_C_CanbeDamage : global::ProtoBuf.IExtensible
    {
        private int _id;
        private int _canBeDamaged;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public S_C_CanbeDamage()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Sent as an int rather than a bool, so any value, not just 0 and 1, passes through
        /// unchanged; because of IsRequired, a 0 is still written as 0x10 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="canBeDamaged", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int canBeDamaged
        {
            get { return this._canBeDamaged; }
            set { this._canBeDamaged = value; }
        }

		/// <summary>
		/// Lets protobuf-net keep fields whose numbers this class does not declare instead of
		/// dropping them.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S_C_MeetGuildPig")]
    public class S_C_MeetGuildPig : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// Stays null after construction, so code reading a freshly created message gets null
        /// rather than an empty string.
        /// </summary>
        private string _sGuildName;
        private int _nKillFlag;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public S_C_MeetGuildPig()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Written as tag 0x12, then the UTF-8 byte count, then the bytes, so a name of three ASCII
        /// letters takes five bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get { return this._sGuildName; }
            set { this._sGuildName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="nKillFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nKillFlag
        {
            get { return this._nKillFlag; }
            set { this._nKillFlag = value; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S_C_AvatarChange")]
    public class S_C_AvatarChange : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// Like sGuildName, this stays null until assigned or decoded, and it goes out as tag 0x12
        /// with a length-prefixed UTF-8 body.
        /// </summary>
        private string _sName;
        private int _nCloth;
        private int _nWeapon;
        private int _nHair;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public S_C_AvatarChange()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return this._sName; }
            set { this._sName = value; }
        }

        /// <summary>
        /// Fields 3 to 5 follow the same varint rule: a value of 127 fits in one byte after its tag
        /// 0x18, while 128 needs the two bytes 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="nCloth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCloth
        {
            get { return this._nCloth; }
            set { this._nCloth = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="nWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeapon
        {
            get { return this._nWeapon; }
            set { this._nWeapon = value; }
        }

        /// <summary>
        /// Field 5 goes out under tag 0x28, and IsRequired keeps a 0 here on the wire like the
        /// other ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="nHair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHair
        {
            get { return this._nHair; }
            set { this._nHair = value; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
