/*
 * Defines protobuf-net data contracts for two groups of messages: one made of plain required
 * integers, and one built from cost, award, log and item nodes nested inside larger messages. Each
 * property is bound to a fixed field number through ProtoMember, and required ints use
 * two's-complement varints, so a negative value takes ten bytes on the wire. Repeated members are
 * get-only properties over lists the constructors create, and protobuf-net fills them by adding to
 * those lists. Every class keeps an IExtension slot so that fields it does not declare survive a
 * read and a re-write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier

namespace GameActivity2
{
    /// <summary>
    ///获取初始化数据
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"s_c_luckyCat_get_base_data")]
    public class s_c_luckyCat_get_base_data : IExtensible
    {
        /// <summary>
        /// Backing field for tag 1. Because the member is marked IsRequired, protobuf-net writes it
        /// even when it holds 0, so the receiver always sees the field.
        /// </summary>
        private int _saveNum;

        [ProtoMember(1, IsRequired = true, Name = @"saveNum", DataFormat = DataFormat.TwosComplement)]
        public int saveNum
        {
            get => _saveNum;
            set => _saveNum = value;
        }

        private int _saveLimit;

        [ProtoMember(2, IsRequired = true, Name = @"saveLimit", DataFormat = DataFormat.TwosComplement)]
        public int saveLimit
        {
            get => _saveLimit;
            set => _saveLimit = value;
        }

        private int _singleSaveNum;

        [ProtoMember(3, IsRequired = true, Name = @"singleSaveNum", DataFormat = DataFormat.TwosComplement)]
        public int singleSaveNum
        {
            get => _singleSaveNum;
            set => _singleSaveNum = value;
        }

        private int _remainTime;

        [ProtoMember(4, IsRequired = true, Name = @"remainTime", DataFormat = DataFormat.TwosComplement)]
        public int remainTime
        {
            get => _remainTime;
            set => _remainTime = value;
        }

        private int _scale;

        /// <summary>
        /// Tag 5 is the last field of this message; all five are required ints, so a serialized
        /// instance always contains tags 1 through 5.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"scale", DataFormat = DataFormat.TwosComplement)]
        public int scale
        {
            get => _scale;
            set => _scale = value;
        }

        /// <summary>
        /// Stores fields read from the wire that have no matching ProtoMember. It stays null until
        /// the helper is asked to create it.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can create an extension on demand when
            // createIfMissing is true and store it back into this instance.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    ///存储金额
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"c_s_luckyCat_save_num")]
    public class c_s_luckyCat_save_num : IExtensible
    {
        private int _num;

        /// <summary>
        /// The message holds only this single required int, so an instance with num = 0 still
        /// serializes to one tag-1 field.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get => _num;
            set => _num = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// One entry of costList in s_c_wishingTree_get_base_data, with four required integers per
    /// entry.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"costNode")]
    public class costNode : IExtensible
    {
        private int _id;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get => _id;
            set => _id = value;
        }

        private int _count;

        [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get => _count;
            set => _count = value;
        }

        private int _costNum;

        [ProtoMember(3, IsRequired = true, Name = @"costNum", DataFormat = DataFormat.TwosComplement)]
        public int costNum
        {
            get => _costNum;
            set => _costNum = value;
        }

        private int _discount;

        [ProtoMember(4, IsRequired = true, Name = @"discount", DataFormat = DataFormat.TwosComplement)]
        public int discount
        {
            get => _discount;
            set => _discount = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Used for the entries of both selfSumAwards and serverSumAwards, so one shape serves both
    /// lists.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"wishingSumNode")]
    public class wishingSumNode : IExtensible
    {
        private int _index;

        [ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get => _index;
            set => _index = value;
        }

        private int _count;

        [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get => _count;
            set => _count = value;
        }

        private CommonSpace.ItemNode _item;

        /// <summary>
        /// item is a reference type with DataFormat.Default, so it is written as a nested,
        /// length-prefixed ItemNode sub-message under tag 3.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"item", DataFormat = DataFormat.Default)]
        public CommonSpace.ItemNode item
        {
            get => _item;
            set => _item = value;
        }

        private int _state;

        [ProtoMember(4, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get => _state;
            set => _state = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// One element of logList in s_c_wishingTree_get_log.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"logNode")]
    public class logNode : IExtensible
    {
        private int _tm;

        [ProtoMember(1, IsRequired = true, Name = @"tm", DataFormat = DataFormat.TwosComplement)]
        public int tm
        {
            get => _tm;
            set => _tm = value;
        }

        private string _roleName;

        /// <summary>
        /// Strings are written as UTF-8 bytes with a length prefix.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"roleName", DataFormat = DataFormat.Default)]
        public string roleName
        {
            get => _roleName;
            set => _roleName = value;
        }

        private int _itemId;

        [ProtoMember(3, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
        public int itemId
        {
            get => _itemId;
            set => _itemId = value;
        }

        private int _itemNum;

        [ProtoMember(4, IsRequired = true, Name = @"itemNum", DataFormat = DataFormat.TwosComplement)]
        public int itemNum
        {
            get => _itemNum;
            set => _itemNum = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    [Serializable]
    [ProtoContract(Name = @"s_c_wishingTree_get_base_data")]
    public class s_c_wishingTree_get_base_data : IExtensible
    {
        /// <summary>
        /// Creates all four lists up front. Their properties have no setter, so deserialization
        /// adds into these instances, and a tag with no entries leaves its list empty rather than
        /// null.
        /// </summary>
        public s_c_wishingTree_get_base_data()
        {
            this._costList = new List<costNode>();
            this._selfSumAwards = new List<wishingSumNode>();
            this._serverSumAwards = new List<wishingSumNode>();
            this._items = new List<CommonSpace.ItemNode>();
        }

        private int _selfCount;

        [ProtoMember(1, IsRequired = true, Name = @"selfCount", DataFormat = DataFormat.TwosComplement)]
        public int selfCount
        {
            get => _selfCount;
            set => _selfCount = value;
        }

        private int _serverCount;

        [ProtoMember(2, IsRequired = true, Name = @"serverCount", DataFormat = DataFormat.TwosComplement)]
        public int serverCount
        {
            get => _serverCount;
            set => _serverCount = value;
        }

        private readonly List<costNode> _costList;

        /// <summary>
        /// Not packed, so each costNode is written as its own tag-3 sub-message in list order, and
        /// reading appends entries in the order they arrive.
        /// </summary>
        [ProtoMember(3, Name = @"costList", DataFormat = DataFormat.Default)]
        public List<costNode> costList => _costList;

        private readonly List<wishingSumNode> _selfSumAwards;

        [ProtoMember(4, Name = @"selfSumAwards", DataFormat = DataFormat.Default)]
        public List<wishingSumNode> selfSumAwards => _selfSumAwards;

        private readonly List<wishingSumNode> _serverSumAwards;

        [ProtoMember(5, Name = @"serverSumAwards", DataFormat = DataFormat.Default)]
        public List<wishingSumNode> serverSumAwards => _serverSumAwards;

        private readonly List<CommonSpace.ItemNode> _items;

        [ProtoMember(6, Name = @"items", DataFormat = DataFormat.Default)]
        public List<CommonSpace.ItemNode> items => _items;

        /// <summary>
        /// Nullable so that an absent field can be told apart from an explicit 0. Tag 7 is the only
        /// optional scalar field in this file.
        /// </summary>
        private int? _passFlash;

        [ProtoMember(7, IsRequired = false, Name = @"passFlash", DataFormat = DataFormat.TwosComplement)]
        public int passFlash
        {
            // Reads as 0 when the field is absent, so callers that must distinguish absent from 0
            // need to check passFlashSpecified.
            get => _passFlash ?? default;
            // Any assignment, including 0, marks the field present.
            set => _passFlash = value;
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool passFlashSpecified
        {
            // True exactly when a value was set or read from the wire.
            get => _passFlash != null;
            set
            {
                // Acts only when the requested state differs from the current one. Setting true
                // while absent stores the getter's current value, 0. Setting false while present
                // clears the field to null. Setting the state it already has changes nothing, so
                // an existing value such as 5 is kept.
                if (value == (_passFlash == null)) _passFlash = value ? this.passFlash : (int?)null;
            }
        }

        /// <summary>
        /// Follows protobuf-net's ShouldSerialize naming convention, so tag 7 is written only when
        /// a value is present.
        /// </summary>
        private bool ShouldSerializepassFlash() => passFlashSpecified;

        /// <summary>
        /// Follows protobuf-net's Reset naming convention and returns the field to absent through
        /// the Specified setter.
        /// </summary>
        private void ResetpassFlash() => passFlashSpecified = false;

        private int _remainTime;

        /// <summary>
        /// Required tag 8 comes after the optional tag 7, so it is written even when passFlash is
        /// omitted.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"remainTime", DataFormat = DataFormat.TwosComplement)]
        public int remainTime
        {
            get => _remainTime;
            set => _remainTime = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    [Serializable]
    [ProtoContract(Name = @"s_c_wishingTree_get_log")]
    public class s_c_wishingTree_get_log : IExtensible
    {
        /// <summary>
        /// The single list is created here because logList has no setter, and a message with no log
        /// entries therefore yields an empty list.
        /// </summary>
        public s_c_wishingTree_get_log()
        {
            this._logList = new List<logNode>();
        }

        private readonly List<logNode> _logList;

        /// <summary>
        /// Each logNode is a separate tag-1 sub-message, and reading appends them in wire order.
        /// </summary>
        [ProtoMember(1, Name = @"logList", DataFormat = DataFormat.Default)]
        public List<logNode> logList => _logList;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    ///  发送/领取操作
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"c_s_wishingTree_action")]
    public class c_s_wishingTree_action : IExtensible
    {
        private int _id;

        /// <summary>
        /// A single required int under tag 1. The reply class below uses the same tag number but a
        /// repeated int list.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get => _id;
            set => _id = value;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    ///操作应答
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"s_c_wishingTree_action")]
    public class s_c_wishingTree_action : IExtensible
    {
        public s_c_wishingTree_action()
        {
            // The list is created in the constructor because the id property is get-only, and a
            // reply with no ids leaves it empty.
            this._id = new List<int>();
        }

        private readonly List<int> _id;

        /// <summary>
        /// Repeated int32 without IsPacked, so every value is written with its own tag-1 key. For
        /// example, the list [3, 7] becomes two separate tag-1 varint fields.
        /// </summary>
        [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public List<int> id => _id;

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
