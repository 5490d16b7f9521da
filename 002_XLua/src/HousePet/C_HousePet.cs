/*
 * Defines protobuf-net message contracts that come in c_s_/s_c_ pairs with matching suffixes:
 * levelup, upgrade_star, refine, refine_save and battle. Most c_s_ classes carry plain ints, while
 * the levelup, upgrade_star and refine_save s_c_ classes each return one HousePetInfo. Optional
 * ints keep a nullable backing field, and a Specified property plus ShouldSerialize/Reset methods
 * tell the serializer whether to write them. Each class also keeps an extension object, so fields
 * it does not declare can be held while the message is read and rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Xml.Serialization;

using ProtoBuf;
using global::System.Collections.Generic;

namespace HousePet
{
    /// <summary>
    /// The contract Name matches the class name, so the wire schema and the C# type share one
    /// identifier; renaming the class alone does not change the message name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_housePet_levelup")]
    public class c_s_housePet_levelup : global::ProtoBuf.IExtensible
    {
        
        private int _id;
        private int _useAll;
        /// <summary>
        /// Nullable so "never set" can be told apart from an explicit 0; only this field decides
        /// whether tag 3 is written.
        /// </summary>
        private int? _itemId;
        /// <summary>
        /// Created lazily by GetExtensionObject below; it stays null until the serializer needs to
        /// store fields that this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement is the plain varint encoding, so a negative id costs ten bytes on the
        /// wire while small positive ids cost one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"useAll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int useAll
        {
            get { return _useAll; }
            set { _useAll = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            // Reads as 0 when unset, so callers cannot tell "absent" from "0" through this
            // property; use itemIdSpecified for that.
            get { return _itemId ?? default(int); }
            // Any assignment, including 0, marks the field present, so it will be serialized
            // afterwards.
            set { _itemId = value; }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIdSpecified
        {
            get { return _itemId != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // an unset field stores itemId, which is 0 at that point, so the field is then
                // sent as an explicit 0. Setting false discards the stored value.
                if (value == (_itemId == null))
                    _itemId = value ? this.itemId : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and skips tag 3 when it returns
        /// false.
        /// </summary>
        private bool ShouldSerializeitemId() { return itemIdSpecified; }
        /// <summary>
        /// Called by name convention to return the member to its unset state, which clears the
        /// nullable.
        /// </summary>
        private void ResetitemId() { itemIdSpecified = false; }

        /// <summary>
        /// Explicit interface implementation: protobuf-net calls it with createIfMissing true while
        /// reading unknown fields, and the helper then allocates the extension object in place
        /// through the ref argument.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    } 

    /// <summary>
    /// Carries the whole HousePetInfo rather than individual changed values, so a reader can
    /// replace its stored copy outright.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"s_c_housePet_levelup")]
    public class s_c_housePet_levelup : global::ProtoBuf.IExtensible
    {   
        /// <summary>
        /// A nested message; DataFormat.Default writes it length-prefixed under tag 1.
        /// </summary>
        private HousePetInfo _newInfo;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HousePetInfo newInfo
        {
            get { return _newInfo; }
            set { _newInfo = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries only the required id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"c_s_housePet_upgrade_star")]
    public class c_s_housePet_upgrade_star : global::ProtoBuf.IExtensible
    {
        private int _id;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    } 


    /// <summary>
    /// Same shape as s_c_housePet_levelup, with a different contract name, so the two cannot be
    /// swapped on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"s_c_housePet_upgrade_star")]
    public class s_c_housePet_upgrade_star : global::ProtoBuf.IExtensible
    {
        private HousePetInfo _newInfo;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HousePetInfo newInfo
        {
            get { return _newInfo; }
            set { _newInfo = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"c_s_housePet_refine")]
    public class c_s_housePet_refine : global::ProtoBuf.IExtensible
    {

        private int _optType;
        private int _id;
        private int? _itemId;
        /// <summary>
        /// Second optional int in this class; it follows the same nullable and Specified rules as
        /// _itemId and is independent of it.
        /// </summary>
        private int? _autoBuy;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"optType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int optType
        {
            get { return _optType; }
            set { _optType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId ?? default(int); }
            set { _itemId = value; }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIdSpecified
        {
            get { return _itemId != null; }
            set
            {
                if (value == (_itemId == null))
                    _itemId = value ? this.itemId : (int?)null;
            }
        }
        private bool ShouldSerializeitemId() { return itemIdSpecified; }
        private void ResetitemId() { itemIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"autoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int autoBuy
        {
            // Reads as 0 when unset, like itemId.
            get { return _autoBuy ?? default(int); }
            set { _autoBuy = value; }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool autoBuySpecified
        {
            get { return _autoBuy != null; }
            set
            {
                // Setting true on an unset autoBuy stores 0. Setting false on a set value clears
                // it, so tag 4 is then omitted.
                if (value == (_autoBuy == null))
                    _autoBuy = value ? this.autoBuy : (int?)null;
            }
        }
        private bool ShouldSerializeautoBuy() { return autoBuySpecified; }
        private void ResetautoBuy() { autoBuySpecified = false; }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    } 


    /// <summary>
    /// Repeats optType and id next to the tab list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"s_c_housePet_refine")]
    public class s_c_housePet_refine : global::ProtoBuf.IExtensible
    {
        private int _optType;
        private int _id;
        /// <summary>
        /// Readonly and created up front, so the list is never null. On deserialization
        /// protobuf-net appends into this instance instead of assigning a new one, and an empty
        /// list writes nothing for tag 3.
        /// </summary>
        private readonly List<Qqualification> _tab = new List<Qqualification>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"optType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int optType
        {
            get { return _optType; }
            set { _optType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Neither required nor optional-with-Specified: it is a repeated field, and each
        /// Qqualification element is written as its own tag-3 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"tab", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Qqualification> tab
        {
            // There is no setter, so callers change the contents through Add/Clear rather than by
            // replacing the list.
            get { return _tab; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    } 

    /// <summary>
    /// Both fields are required, so tp is written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"c_s_housePet_refine_save")]
    public class c_s_housePet_refine_save : global::ProtoBuf.IExtensible
    {
        private int _id;
        private int _tp;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tp
        {
            get { return _tp; }
            set { _tp = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same shape as the other s_c_ messages that return newInfo.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"s_c_housePet_refine_save")]
    public class s_c_housePet_refine_save : global::ProtoBuf.IExtensible
    {
        private HousePetInfo _newInfo;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HousePetInfo newInfo
        {
            get { return _newInfo; }
            set { _newInfo = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both fields are plain required ints with no optional members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"c_s_housePet_battle")]
    public class c_s_housePet_battle : global::ProtoBuf.IExtensible
    {
        private int _id;
        private int _tp;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tp
        {
            get { return _tp; }
            set { _tp = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares the same two tags, names and formats as c_s_housePet_battle, so a payload of one
    /// can be read as the other field for field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"s_c_housePet_battle")]
    public class s_c_housePet_battle : global::ProtoBuf.IExtensible
    {
        private int _id;
        private int _tp;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tp
        {
            get { return _tp; }
            set { _tp = value; }
        }

        /// <summary>
        /// Same lazy extension storage as in every other contract here.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
