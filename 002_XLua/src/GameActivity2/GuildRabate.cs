/*
 * Declares protobuf-net message contracts, each a plain data holder with no logic of its own.
 * protobuf-net maps each property to a wire field by its ProtoMember tag and always writes the
 * IsRequired scalars, even at their default value. It fills the getter-only lists by adding items
 * to them. GuildRebateAllocationGiftResultStruce is the element type of
 * S_C_GuildRebateAllocationGiftResult.list; the other lists hold types declared elsewhere. Every
 * class keeps fields it does not recognise in a lazily created extension object, so they are
 * written back out when the instance is serialized again.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameActivity2
{
    /// <summary>
    /// The Name in ProtoContract is the message name protobuf-net uses for schema generation and is
    /// not written to the wire. Renaming it or the class leaves the encoded bytes unchanged, but
    /// changing any tag number breaks decoding against peers that still use the old one.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"S_C_GetDailyRebate")]
    public class S_C_GetDailyRebate : IExtensible
    {
    
        /// <summary>
        /// The list is created once and never replaced, so it is never null. protobuf-net
        /// deserializes a repeated field by appending to the existing list, so reading into an
        /// instance that already holds items adds to them instead of replacing them. An empty list
        /// writes no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildRebateStringStruct> _list = new global::System.Collections.Generic.List<GuildRebateStringStruct>();
        /// <summary>
        /// With DataFormat.Default, each GuildRebateStringStruct is written as its own
        /// length-prefixed nested message under tag 1, one entry per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRebateStringStruct> list
        {
            get { return _list; }
        }
      
        private long _nTotalRebate = default(long);
        /// <summary>
        /// TwosComplement encodes the long as a plain varint, so small positive totals take one or
        /// two bytes and any negative value takes ten. IsRequired makes the field go out even when
        /// it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nTotalRebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nTotalRebate
        {
            get { return _nTotalRebate; }
            set { _nTotalRebate = value; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it. During deserialization
        /// protobuf-net stores unknown tags here, for example a tag 3 sent by a peer with a wider
        /// contract, and writes them back on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible. The ref argument
        /// lets Extensible.GetExtensionObject assign a newly created extension into the private
        /// field when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"S_C_GetGuildRebateGuildRank")]
    public class S_C_GetGuildRebateGuildRank : IExtensible
    {


        private int _nMyRank = default(int);
        /// <summary>
        /// Because the rank is required and always written, a receiver always finds tag 1 and
        /// cannot tell a rank that was never set from an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nMyRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMyRank
        {
            get { return _nMyRank; }
            set { _nMyRank = value; }
        }

        private long _nMyGuildRate = default(long);
        /// <summary>
        /// Stored as a 64-bit varint, unlike the 32-bit rank at tag 1; changing either property's
        /// type changes the range a peer can send.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nMyGuildRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nMyGuildRate
        {
            get { return _nMyGuildRate; }
            set { _nMyGuildRate = value; }
        }

        private readonly global::System.Collections.Generic.List<GuildRebateStringStruct> _list = new global::System.Collections.Generic.List<GuildRebateStringStruct>();
        /// <summary>
        /// The repeated field sits at tag 3, after the two scalars; protobuf-net reads fields in
        /// any order they arrive, so only the tag numbers matter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRebateStringStruct> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"S_C_GetGuildRebateAllocationPanel")]
    public class S_C_GetGuildRebateAllocationPanel : IExtensible
    {
        private int _nRemainGiftNum = default(int);
        /// <summary>
        /// A 32-bit count, while tag 2 below is 64-bit; both are required, so a remaining count of
        /// 0 is still sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nRemainGiftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainGiftNum
        {
            get { return _nRemainGiftNum; }
            set { _nRemainGiftNum = value; }
        }

        private long _nSingleGiftNum = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSingleGiftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nSingleGiftNum
        {
            get { return _nSingleGiftNum; }
            set { _nSingleGiftNum = value; }
        }

        /// <summary>
        /// Holds GuildRebateAllocationNode messages. Like the other getter-only lists, it is filled
        /// by appending during deserialization and cannot be swapped for another list instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildRebateAllocationNode> _list = new global::System.Collections.Generic.List<GuildRebateAllocationNode>();
        [global::ProtoBuf.ProtoMember(3, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRebateAllocationNode> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"S_C_GuildRebateGetPersonAwards")]
    public class S_C_GuildRebateGetPersonAwards : IExtensible
    {


        private int _nState = default(int);
        /// <summary>
        /// This type's only data field. Since it is required, the message always carries tag 1,
        /// even when the state is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"C_S_GuildRebateAllocationGift")]
    public class C_S_GuildRebateAllocationGift : IExtensible
    {
       

        private string _sRoleId = default(string);
        /// <summary>
        /// DataFormat.Default writes the string as length-prefixed UTF-8 under tag 1. The backing
        /// field starts as null until something assigns it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return _sRoleId; }
            set { _sRoleId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// One entry of S_C_GuildRebateAllocationGiftResult.list, pairing a role id string with a
    /// 32-bit count.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"GuildRebateAllocationGiftResultStruce")]
    public class GuildRebateAllocationGiftResultStruce : IExtensible
    {
       

        private string _sRoleId = default(string);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return _sRoleId; }
            set { _sRoleId = value; }
        }

        private int _nGetAllocationNum = default(int);
        /// <summary>
        /// The count is a signed 32-bit varint, so a negative value would cost ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nGetAllocationNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGetAllocationNum
        {
            get { return _nGetAllocationNum; }
            set { _nGetAllocationNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"S_C_GuildRebateAllocationGiftResult")]
    public class S_C_GuildRebateAllocationGiftResult : IExtensible
    {
       

        /// <summary>
        /// Each GuildRebateAllocationGiftResultStruce element is written as a nested message under
        /// tag 1. The list is read-only at the reference level, so callers clear or add to it
        /// rather than assign it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildRebateAllocationGiftResultStruce> _list = new global::System.Collections.Generic.List<GuildRebateAllocationGiftResultStruce>();
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRebateAllocationGiftResultStruce> list
        {
            get { return _list; }
        }

        private int _nRemainGiftNum = default(int);
        /// <summary>
        /// Reuses the name and 32-bit type of the field in S_C_GetGuildRebateAllocationPanel, but
        /// here it is tag 2, not tag 1; the numbers are independent per message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nRemainGiftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainGiftNum
        {
            get { return _nRemainGiftNum; }
            set { _nRemainGiftNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"Cross_UpdateGuildData")]
    public class Cross_UpdateGuildData : IExtensible
    {
       

        private string _sGuildName = default(string);
        /// <summary>
        /// Two required strings at tags 1 and 2 are followed by a 64-bit value at tag 3; all three
        /// are written on every serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get { return _sGuildName; }
            set { _sGuildName = value; }
        }

        private string _sRoleId = default(string);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return _sRoleId; }
            set { _sRoleId = value; }
        }

        private long _nValue = default(long);
        /// <summary>
        /// A long, so values beyond the 32-bit range fit here, unlike the int fields elsewhere in
        /// this namespace.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nValue
        {
            get { return _nValue; }
            set { _nValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"S_C_FirstRechargeMultPanel")]
    public class S_C_FirstRechargeMultPanel : IExtensible
    {

        private int _nRemainTime = default(int);
        /// <summary>
        /// Both scalars in this message are 32-bit required varints at tags 1 and 2 and are sent
        /// even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }

        private int _nMultiple = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nMultiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMultiple
        {
            get { return _nMultiple; }
            set { _nMultiple = value; }
        }

        /// <summary>
        /// A repeated string field: each string is its own length-prefixed UTF-8 entry under tag 3,
        /// in list order. An empty list adds nothing to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _sDesc = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"sDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> sDesc
        {
            get { return _sDesc; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ZeroToBuyLeftLabelStruct")]
    public class ZeroToBuyLeftLabelStruct : IExtensible
    {
        private int _nActType = default(int);
        /// <summary>
        /// Three required fields: two 32-bit varints at tags 1 and 2 and a string at tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        private int _nRedPoint = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nRedPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRedPoint
        {
            get { return _nRedPoint; }
            set { _nRedPoint = value; }
        }

        private string _sName = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ZeroToBuyAwardsStruct")]
    public class ZeroToBuyAwardsStruct : IExtensible
    {
        private int _nIndex = default(int);
        /// <summary>
        /// The integer index and state at tags 1 and 2 are always written, as is the required
        /// description string at tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private int _nState = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private string _sDesc = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDesc
        {
            get { return _sDesc; }
            set { _sDesc = value; }
        }

        /// <summary>
        /// Tag 4 repeats CommonSpace.ItemNode nested messages, one per element. As with the other
        /// lists, deserializing into a reused instance appends to the items already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _items = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(4, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpace.ItemNode> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
