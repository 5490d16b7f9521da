/*
 * Declares protobuf-net message contracts and holds no logic. WashInfo describes one dragon with
 * its ids, state numbers, optional level and grade, and two attribute lists, each paired with an
 * optional long CE total. S_C_WashPanel nests any number of WashInfo entries. C_S_ReqWash carries
 * a dragon id, an nAutoBuy integer and a list of lock indices. S_C_WashResult reuses WashInfo's
 * attribute and CE fields under its own tag numbers, and C_S_SaveWashResult carries only a dragon
 * id. Callers or the serializer fill every message, matching members by tag number rather than by
 * property name.
 */
using System;
using System.Collections.Generic;
namespace RaiseDragons
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"WashInfo")]
    public class WashInfo : ProtoBuf.IExtensible
    {
        public WashInfo() { }

        /// <summary>
        /// Required members have no presence flag, so this value is written on every serialize. An
        /// unset id goes out as 0, and the reader cannot tell that apart from a real 0.
        /// </summary>
        private int _nDragonId;
        /// <summary>
        /// The number 1 is the wire tag. Renumbering or reusing it breaks decoding of data written
        /// under the old layout.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
            get { return _nDragonId; }
            set { _nDragonId = value; }
        }

        private int _nState;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private int _nHuanHuaState;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nHuanHuaState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nHuanHuaState
        {
            get { return _nHuanHuaState; }
            set { _nHuanHuaState = value; }
        }

        /// <summary>
        /// The nullable backing field records whether the optional field was present. The getter
        /// hides the null and returns 0 when the field is absent.
        /// </summary>
        private int? _nLevel;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return _nLevel ?? default(int); }
            set { _nLevel = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            // Only a real change of state acts. On a null field, setting true stores the current
            // getter value, 0, so the field becomes present as 0. On a field holding 5, setting
            // false nulls it, while setting true keeps the 5.
            set { if (value == (_nLevel == null)) _nLevel = value ? nLevel : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name. When this returns false,
        /// tag 4 is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }

        private int? _nGrade;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nGrade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nGrade
        {
            get { return _nGrade ?? default(int); }
            set { _nGrade = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nGradeSpecified
        {
            get { return _nGrade != null; }
            set { if (value == (_nGrade == null)) _nGrade = value ? nGrade : (int?)null; }
        }
        private bool ShouldSerializenGrade() { return nGradeSpecified; }
        private void ResetnGrade() { nGradeSpecified = false; }

        /// <summary>
        /// The list is readonly with no setter, so deserialization appends into this instance.
        /// Callers also add to it rather than replace it. An empty list writes no tag-6 entries.
        /// </summary>
        private readonly List<WashAttributeStu> _curWashAttr = new List<WashAttributeStu>();
        [ProtoBuf.ProtoMember(6, Name = @"curWashAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<WashAttributeStu> curWashAttr
        {
            get { return _curWashAttr; }
        }

        /// <summary>
        /// This is stored as a long, and TwosComplement uses varint encoding. A negative value
        /// therefore takes ten bytes on the wire.
        /// </summary>
        private long? _nCurWashCE;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nCurWashCE", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long nCurWashCE
        {
            get { return _nCurWashCE ?? default(long); }
            set { _nCurWashCE = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nCurWashCESpecified
        {
            get { return _nCurWashCE != null; }
            set { if (value == (_nCurWashCE == null)) _nCurWashCE = value ? nCurWashCE : (long?)null; }
        }
        private bool ShouldSerializenCurWashCE() { return nCurWashCESpecified; }
        private void ResetnCurWashCE() { nCurWashCESpecified = false; }

        /// <summary>
        /// This list keeps the same append-only rule as curWashAttr but under tag 8. The two lists
        /// are independent and may differ in length.
        /// </summary>
        private readonly List<WashAttributeStu> _afterWashAttr = new List<WashAttributeStu>();
        [ProtoBuf.ProtoMember(8, Name = @"afterWashAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<WashAttributeStu> afterWashAttr
        {
            get { return _afterWashAttr; }
        }

        private long? _nAfterWashCE;
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"nAfterWashCE", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long nAfterWashCE
        {
            get { return _nAfterWashCE ?? default(long); }
            set { _nAfterWashCE = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nAfterWashCESpecified
        {
            get { return _nAfterWashCE != null; }
            set { if (value == (_nAfterWashCE == null)) _nAfterWashCE = value ? nAfterWashCE : (long?)null; }
        }
        private bool ShouldSerializenAfterWashCE() { return nAfterWashCESpecified; }
        private void ResetnAfterWashCE() { nAfterWashCESpecified = false; }

        /// <summary>
        /// This holds fields whose tags this class does not declare, created lazily when
        /// createIfMissing is true. Keeping them lets a decode followed by a re-encode pass those
        /// fields along unchanged.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"S_C_WashPanel")]
    public class S_C_WashPanel : ProtoBuf.IExtensible
    {
        public S_C_WashPanel() { }

        /// <summary>
        /// Each element is a full WashInfo encoded as a nested message under tag 1. An empty panel
        /// therefore serializes to zero bytes.
        /// </summary>
        private readonly List<WashInfo> _washList = new List<WashInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"washList", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<WashInfo> washList
        {
            get { return _washList; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"C_S_ReqWash")]
    public class C_S_ReqWash : ProtoBuf.IExtensible
    {
        public C_S_ReqWash() { }

        private int _nDragonId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
            get { return _nDragonId; }
            set { _nDragonId = value; }
        }

        private int _nAutoBuy;
        /// <summary>
        /// This is a required plain integer. The contract puts no range on it, so any int value
        /// encodes.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nAutoBuy", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nAutoBuy
        {
            get { return _nAutoBuy; }
            set { _nAutoBuy = value; }
        }

        /// <summary>
        /// The member does not set IsPacked, so each index is written with its own tag-3 key. Three
        /// indices mean three key-value pairs, and duplicates are kept as given.
        /// </summary>
        private readonly List<int> _nLockIndex = new List<int>();
        [ProtoBuf.ProtoMember(3, Name = @"nLockIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public List<int> nLockIndex
        {
            get { return _nLockIndex; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"S_C_WashResult")]
    public class S_C_WashResult : ProtoBuf.IExtensible
    {
        public S_C_WashResult() { }

        /// <summary>
        /// The member names match WashInfo but the tags do not. Here curWashAttr is tag 2 rather
        /// than 6, so bytes in this layout cannot be decoded as WashInfo.
        /// </summary>
        private int _nDragonId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
            get { return _nDragonId; }
            set { _nDragonId = value; }
        }

        private readonly List<WashAttributeStu> _curWashAttr = new List<WashAttributeStu>();
        [ProtoBuf.ProtoMember(2, Name = @"curWashAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<WashAttributeStu> curWashAttr
        {
            get { return _curWashAttr; }
        }

        private long? _nCurWashCE;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nCurWashCE", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long nCurWashCE
        {
            get { return _nCurWashCE ?? default(long); }
            set { _nCurWashCE = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nCurWashCESpecified
        {
            get { return _nCurWashCE != null; }
            set { if (value == (_nCurWashCE == null)) _nCurWashCE = value ? nCurWashCE : (long?)null; }
        }
        private bool ShouldSerializenCurWashCE() { return nCurWashCESpecified; }
        private void ResetnCurWashCE() { nCurWashCESpecified = false; }

        private readonly List<WashAttributeStu> _afterWashAttr = new List<WashAttributeStu>();
        [ProtoBuf.ProtoMember(4, Name = @"afterWashAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<WashAttributeStu> afterWashAttr
        {
            get { return _afterWashAttr; }
        }

        /// <summary>
        /// This is optional like nCurWashCE. Leaving nAfterWashCESpecified false omits tag 5, and a
        /// reader then sees 0 from the getter.
        /// </summary>
        private long? _nAfterWashCE;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nAfterWashCE", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long nAfterWashCE
        {
            get { return _nAfterWashCE ?? default(long); }
            set { _nAfterWashCE = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nAfterWashCESpecified
        {
            get { return _nAfterWashCE != null; }
            set { if (value == (_nAfterWashCE == null)) _nAfterWashCE = value ? nAfterWashCE : (long?)null; }
        }
        private bool ShouldSerializenAfterWashCE() { return nAfterWashCESpecified; }
        private void ResetnAfterWashCE() { nAfterWashCESpecified = false; }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"C_S_SaveWashResult")]
    public class C_S_SaveWashResult : ProtoBuf.IExtensible
    {
        public C_S_SaveWashResult() { }

        /// <summary>
        /// This message carries only this required id. An empty instance still serializes tag 1
        /// with value 0.
        /// </summary>
        private int _nDragonId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
            get { return _nDragonId; }
            set { _nDragonId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
