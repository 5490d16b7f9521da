/*
 * Defines a protobuf-net message of eleven fields, with tags 1 to 11, that is copied to and from
 * the wire through its public properties. Each field is marked required, so all eleven are written
 * on every serialize, including those that hold zero or their default value. Unknown fields from
 * the peer are kept in the extension object and written back out, so a round trip does not lose
 * them.
 */
using System;
using ProtoBuf;

namespace Arena
{
	/// <summary>
	/// The contract name and the tag numbers are what the peer matches on. Renaming a C# property
	/// is harmless, but changing or reusing a tag breaks decoding on the other side.
	/// </summary>
	[Serializable, ProtoContract(Name = @"sArenaPlayerInfo")]
	public class sArenaPlayerInfo : IExtensible
	{
		
		private int _nJob;
        /// <summary>
        /// TwosComplement is the plain varint encoding, not zigzag. A non-negative int takes one to
        /// five bytes, and any negative value takes ten. Because the field is required, a zero is
        /// still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nJob", DataFormat = DataFormat.TwosComplement)]
        public int nJob
        {
            get => _nJob;
            set => _nJob = value;
        }

        private int _nGender;
        [ProtoMember(2, IsRequired = true, Name = @"nGender", DataFormat = DataFormat.TwosComplement)]
        public int nGender
        {
            get => _nGender;
            set => _nGender = value;
        }

        private int _nRank;
        [ProtoMember(3, IsRequired = true, Name = @"nRank", DataFormat = DataFormat.TwosComplement)]
        public int nRank
        {
            get => _nRank;
            set => _nRank = value;
        }

        private long _nFightPower;
        /// <summary>
        /// A long uses the same varint as the int fields, so a fight power of 300 encodes in two
        /// bytes, while a negative value takes ten.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"nFightPower", DataFormat = DataFormat.TwosComplement)]
        public long nFightPower
        {
            get => _nFightPower;
            set => _nFightPower = value;
        }

        private ulong _ullRoleID;
        /// <summary>
        /// The unsigned 64-bit value is written as a varint over its full range, so large IDs above
        /// 2^63 take ten bytes.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"ullRoleID", DataFormat = DataFormat.TwosComplement)]
        public ulong ullRoleID
        {
            get => _ullRoleID;
            set => _ullRoleID = value;
        }

        private string _strName;
        /// <summary>
        /// DataFormat.Default writes the string as length-prefixed UTF-8 under tag 6.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"strName", DataFormat = DataFormat.Default)]
        public string strName
        {
            get => _strName;
            set => _strName = value;
        }

        private int _nCloth;
        [ProtoMember(7, IsRequired = true, Name = @"nCloth", DataFormat = DataFormat.TwosComplement)]
        public int nCloth
        {
            get => _nCloth;
            set => _nCloth = value;
        }

        private int _nWeapon;
        [ProtoMember(8, IsRequired = true, Name = @"nWeapon", DataFormat = DataFormat.TwosComplement)]
        public int nWeapon
        {
            get => _nWeapon;
            set => _nWeapon = value;
        }

        private int _nWing;
        [ProtoMember(9, IsRequired = true, Name = @"nWing", DataFormat = DataFormat.TwosComplement)]
        public int nWing
        {
            get => _nWing;
            set => _nWing = value;
        }

        private int _nRobotID;
        [ProtoMember(10, IsRequired = true, Name = @"nRobotID", DataFormat = DataFormat.TwosComplement)]
        public int nRobotID
        {
            get => _nRobotID;
            set => _nRobotID = value;
        }

        private int _nCountry;
        [ProtoMember(11, IsRequired = true, Name = @"nCountry", DataFormat = DataFormat.TwosComplement)]
        public int nCountry
        {
            get => _nCountry;
            set => _nCountry = value;
        }
  
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they survive
        /// re-serialization. It stays null until protobuf-net requests it with createIfMissing set
        /// to true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension  IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
