/*
 * Declares protobuf-net message contracts for slaves keyed by an integer nSlaveID: level-up and
 * feed results, feed, follow and regain requests, state changes, equipment hole opening, and lists
 * of slave info, attributes and skills. Each class only holds data. protobuf-net creates an
 * instance with the parameterless constructor, then fills it through property setters, or through
 * the getter for list properties. Every class implements IExtensible, so fields with tags the
 * class does not declare are kept per instance and written out again on re-serialization. The tag
 * numbers in the ProtoMember attributes are the wire contract, so both ends must agree on them.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{
    /// <summary>
    /// The ProtoContract Name is the message name used when a schema is produced from these types,
    /// and Serializable lets .NET formatters handle the class as well.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ResSlaveUpLevelResult")]
    public class S_C_ResSlaveUpLevelResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields start at 0 and false. Because every member of this message is
        /// required, those defaults are still written when a caller never sets them.
        /// </summary>
        private int _nSlaveID;
        private int _nCurExp;
        private int _nCurLevel;
        private bool _nLevelUpFlag;
        /// <summary>
        /// Stays null until a field with an unknown tag is read, or until GetExtensionObject(true)
        /// is called, and then holds those unknown fields for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_ResSlaveUpLevelResult()
        {
        }
        
        /// <summary>
        /// Tag 1 is a varint. With TwosComplement a negative value is sign-extended to 64 bits, so
        /// -1 takes ten bytes while 300 takes two. IsRequired means reading a message that lacks
        /// this tag fails instead of leaving 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCurExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurExp
        {
            get { return _nCurExp; }
            set { _nCurExp = value; }
        }

        /// <summary>
        /// Tag 3 is encoded the same way as the id and experience fields, and nothing here checks
        /// how the level relates to nCurExp.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nCurLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurLevel
        {
            get { return _nCurLevel; }
            set { _nCurLevel = value; }
        }

        /// <summary>
        /// A bool with the default format goes on the wire as a varint 0 or 1. The n prefix does
        /// not mean it is an integer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nLevelUpFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool nLevelUpFlag
        {
            get { return _nLevelUpFlag; }
            set { _nLevelUpFlag = value; }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through
        /// IExtensible. It passes the field by ref, so when createIfMissing is true the shared
        /// helper can create the extension object lazily and store it. Otherwise it returns the
        /// current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its single required field means an unset nSlaveID is still sent as 0 rather than left out.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReqSlaveFeed")]
    public class C_S_ReqSlaveFeed : global::ProtoBuf.IExtensible
    {
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public C_S_ReqSlaveFeed()
        {
        }
        
        /// <summary>
        /// Keeping tag 1 for the id matches the other contracts here, but only the tag number links
        /// the field to the peer, not the property name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries the id together with star values as three required varint fields (tags 1 to 3).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ResSlaveFeedResult")]
    public class S_C_ResSlaveFeedResult : global::ProtoBuf.IExtensible
    {
        private int _nSlaveID;
        private int _nStar;
        private int _nStarExp;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_ResSlaveFeedResult()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStar
        {
            get { return _nStar; }
            set { _nStar = value; }
        }

        /// <summary>
        /// Tag 3 stays separate from nStar, and no code here derives one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nStarExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStarExp
        {
            get { return _nStarExp; }
            set { _nStarExp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same single required-id shape as the feed request, and only the contract name tells
    /// the two apart on the schema side.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReqSlaveFollow")]
    public class C_S_ReqSlaveFollow : global::ProtoBuf.IExtensible
    {
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public C_S_ReqSlaveFollow()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Also carries only a required id, so an instance differs from the follow and feed requests
    /// only by which message type the receiver deserializes it as.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReqSlaveRegain")]
    public class C_S_ReqSlaveRegain : global::ProtoBuf.IExtensible
    {
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public C_S_ReqSlaveRegain()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// nState is a plain int, and no enum or range is enforced, so the receiver interprets whatever
    /// value arrives.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ResSlaveStateChange")]
    public class S_C_ResSlaveStateChange : global::ProtoBuf.IExtensible
    {
        private int _nSlaveID;
        private int _nState;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_ResSlaveStateChange()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ResSlaveEquipHoleOpen")]
    public class S_C_ResSlaveEquipHoleOpen : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declared before the id, but the wire order comes from the tag numbers, not from
        /// declaration order.
        /// </summary>
        private string _nOpenEquipHoleInfo;
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_ResSlaveEquipHoleOpen()
        {
        }
        
        /// <summary>
        /// Tag 1 is the string here and tag 2 the id, which reverses the layout of the other
        /// messages. Swapping the tags would break compatibility with the peer. Strings are
        /// length-prefixed UTF-8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nOpenEquipHoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nOpenEquipHoleInfo
        {
            get { return _nOpenEquipHoleInfo; }
            set { _nOpenEquipHoleInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendSingleSlaveInfo")]
    public class S_C_SendSingleSlaveInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Being readonly and initialized inline, the list is never null. protobuf-net adds decoded
        /// items through the getter because there is no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveInfo> _slaveList = new global::System.Collections.Generic.List<sSlaveInfo>();
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_SendSingleSlaveInfo()
        {
        }
        
        /// <summary>
        /// This is a repeated field and not required, so an empty list writes nothing and reads
        /// back as empty. Deserializing into an instance that already holds items appends to them
        /// rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"slaveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveInfo> slaveList
        {
            get { return _slaveList; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SlaveLevelAttrChange")]
    public class S_C_SlaveLevelAttrChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Works like the slave info list: created once per instance, filled through the getter,
        /// and never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _slaveLevelAttrList = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_SlaveLevelAttrChange()
        {
        }
        
        /// <summary>
        /// Tag 1 is the repeated attribute list and tag 2 the required id, and the feed and
        /// equipment change messages below use the same layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"slaveLevelAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> slaveLevelAttrList
        {
            get { return _slaveLevelAttrList; }
        }
        
        /// <summary>
        /// Unlike the list, this field is required, so a message with attributes but no id cannot
        /// be read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SlaveFeedAttrChange")]
    public class S_C_SlaveFeedAttrChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list has the same element type and tag layout as the level attribute message, so
        /// only the contract name separates the two kinds of change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _slaveFeedAttrList = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_SlaveFeedAttrChange()
        {
        }
        
        /// <summary>
        /// An empty list is valid and is sent as no tag-1 entries, while tag 2 must still be
        /// present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"slaveFeedAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> slaveFeedAttrList
        {
            get { return _slaveFeedAttrList; }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SlaveEquipAttrChange")]
    public class S_C_SlaveEquipAttrChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// It follows the same pattern: the collection is owned by the instance, and callers change
        /// its contents instead of assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _slaveEquipAttrList = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_SlaveEquipAttrChange()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, Name = @"slaveEquipAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> slaveEquipAttrList
        {
            get { return _slaveEquipAttrList; }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SlaveSkillChange")]
    public class S_C_SlaveSkillChange : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds skill entries rather than attribute entries, but it is filled and serialized the
        /// same way as the attribute lists above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveSkillInfo> _slaveSkillList = new global::System.Collections.Generic.List<sSlaveSkillInfo>();
        private int _nSlaveID;
        private global::ProtoBuf.IExtension extensionObject;
		
        public S_C_SlaveSkillChange()
        {
        }
        
        /// <summary>
        /// Because this repeated member has no setter, a new list cannot be assigned. Callers add
        /// to or clear the existing list before serializing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"slaveSkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveSkillInfo> slaveSkillList
        {
            get { return _slaveSkillList; }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get { return _nSlaveID; }
            set { _nSlaveID = value; }
        }

        /// <summary>
        /// This is the same lazy extension-object accessor as in every other contract in this
        /// namespace.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
