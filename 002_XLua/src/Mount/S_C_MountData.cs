/*
 * Declares protobuf-net message contracts, which are plain property bags that ProtoBuf serializes
 * by the numeric tags on their ProtoMember attributes. skillNode and BloodlineNode sit inside
 * S_C_MountData, as a repeated skill list and as one required bloodline entry. S_C_MountData and
 * S_C_UpLevelResult also carry lists of attrKeyValue. Required scalars are plain fields, while
 * S_C_UpLevelResult's optional nCE and nAddExp are nullable fields paired with Specified flags and
 * ShouldSerialize/Reset methods, so an absent value can be told from zero. Every class keeps an
 * extension object for fields it has no member for.
 */
namespace Mount
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    // 技能节点
    [Serializable, ProtoContract(Name=@"skillNode")]
    public class skillNode : IExtensible
    {
        /// <summary>
        /// Backing fields start at 0, and both members are IsRequired, so a node is written with
        /// both values even when they were never set.
        /// </summary>
        private int _nPos;
        private int _nSkillId;
        private IExtension extensionObject;

        /// <summary>
        /// The tag number, not the property name or its place in the class, identifies the field on
        /// the wire, so changing a tag breaks compatibility with the other side. TwosComplement is
        /// the plain varint form, so a negative value costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name=@"nPos", DataFormat=DataFormat.TwosComplement)]
        public int nPos
        {
            get { return this._nPos; }
            set { this._nPos = value; }
        }
        [ProtoMember(2, IsRequired=true, Name=@"nSkillId", DataFormat=DataFormat.TwosComplement)]
        public int nSkillId
        {
            get { return this._nSkillId; }
            set { this._nSkillId = value; }
        }
        /// <summary>
        /// Lazily allocates storage, when createIfMissing is true, for fields whose tags this class
        /// does not declare. Returning the stored object lets such unknown data survive a read
        /// followed by a write instead of being dropped.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    // 血脉节点
    [Serializable, ProtoContract(Name=@"BloodlineNode")]
    public class BloodlineNode : IExtensible
    {
        /// <summary>
        /// All three values are required on the wire and stay 0 until set.
        /// </summary>
        private int _nAttrType;
        private int _nQuality;
        private int _nExp;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name=@"nAttrType", DataFormat=DataFormat.TwosComplement)]
        public int nAttrType
        {
            get { return this._nAttrType; }
            set { this._nAttrType = value; }
        }
        [ProtoMember(2, IsRequired=true, Name=@"nQuality", DataFormat=DataFormat.TwosComplement)]
        public int nQuality
        {
            get { return this._nQuality; }
            set { this._nQuality = value; }
        }
        [ProtoMember(3, IsRequired=true, Name=@"nExp", DataFormat=DataFormat.TwosComplement)]
        public int nExp
        {
            get { return this._nExp; }
            set { this._nExp = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    // 坐骑数据
    [Serializable, ProtoContract(Name=@"S_C_MountData")]
    public class S_C_MountData : IExtensible
    {
        /// <summary>
        /// Scalars start at their defaults, 0 or null for the strings. Because tags 1 to 8 are
        /// required, each one is always emitted.
        /// </summary>
        private int _nTargetUIID;
        private string _sMountName;
        private long _nCE;
        private int _nFacadeId;
        private int _nLevel;
        private int _nExp;
        private int _nGrade;
        private int _nStar;
        // 属性键值对
        private readonly List<attrKeyValue> _attrList = new List<attrKeyValue>();
        // 属性成长包
        private readonly List<attrKeyValue> _growthValList = new List<attrKeyValue>();
        // 转化率
        private readonly List<attrKeyValue> _conversionRateList = new List<attrKeyValue>();
        // 额外转化率
        private readonly List<attrKeyValue> _extraConversionRateList = new List<attrKeyValue>();
        // 技能列表
        private readonly List<skillNode> _skillList = new List<skillNode>();
        private BloodlineNode _mainBlooblineInfo;
        private string _sDefauleMountName;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name=@"nTargetUIID", DataFormat=DataFormat.TwosComplement)]
        public int nTargetUIID
        {
            get { return this._nTargetUIID; }
            set { this._nTargetUIID = value; }
        }
        [ProtoMember(2, IsRequired=true, Name=@"sMountName", DataFormat=DataFormat.Default)]
        public string sMountName
        {
            get { return this._sMountName; }
            set { this._sMountName = value; }
        }
        [ProtoMember(3, IsRequired=true, Name=@"nCE", DataFormat=DataFormat.TwosComplement)]
        public long nCE
        {
            get { return this._nCE; }
            set { this._nCE = value; }
        }
        [ProtoMember(4, IsRequired=true, Name=@"nFacadeId", DataFormat=DataFormat.TwosComplement)]
        public int nFacadeId
        {
            get { return this._nFacadeId; }
            set { this._nFacadeId = value; }
        }
        [ProtoMember(5, IsRequired=true, Name=@"nLevel", DataFormat=DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return this._nLevel; }
            set { this._nLevel = value; }
        }
        [ProtoMember(6, IsRequired=true, Name=@"nExp", DataFormat=DataFormat.TwosComplement)]
        public int nExp
        {
            get { return this._nExp; }
            set { this._nExp = value; }
        }
        [ProtoMember(7, IsRequired=true, Name=@"nGrade", DataFormat=DataFormat.TwosComplement)]
        public int nGrade
        {
            get { return this._nGrade; }
            set { this._nGrade = value; }
        }
        [ProtoMember(8, IsRequired=true, Name=@"nStar", DataFormat=DataFormat.TwosComplement)]
        public int nStar
        {
            get { return this._nStar; }
            set { this._nStar = value; }
        }
        /// <summary>
        /// Each repeated field has only a getter over a readonly list, so the list instance can
        /// never be replaced. Deserialized items must be added to the existing list, and callers
        /// change its contents through Add or Clear. An empty list writes nothing for its tag.
        /// </summary>
        [ProtoMember(9, Name=@"attrList", DataFormat=DataFormat.Default)]
        public List<attrKeyValue> attrList
        {
            get { return this._attrList; }
        }
        [ProtoMember(10, Name=@"growthValList", DataFormat=DataFormat.Default)]
        public List<attrKeyValue> growthValList
        {
            get { return this._growthValList; }
        }
        [ProtoMember(11, Name=@"conversionRateList", DataFormat=DataFormat.Default)]
        public List<attrKeyValue> conversionRateList
        {
            get { return this._conversionRateList; }
        }
        [ProtoMember(12, Name=@"extraConversionRateList", DataFormat=DataFormat.Default)]
        public List<attrKeyValue> extraConversionRateList
        {
            get { return this._extraConversionRateList; }
        }
        [ProtoMember(13, Name=@"skillList", DataFormat=DataFormat.Default)]
        public List<skillNode> skillList
        {
            get { return this._skillList; }
        }
        /// <summary>
        /// Holds a single nested BloodlineNode message, which stays null until it is assigned or
        /// read.
        /// </summary>
        [ProtoMember(14, IsRequired=true, Name=@"mainBlooblineInfo", DataFormat=DataFormat.Default)]
        public BloodlineNode mainBlooblineInfo
        {
            get { return this._mainBlooblineInfo; }
            set { this._mainBlooblineInfo = value; }
        }
        [ProtoMember(15, IsRequired=true, Name=@"sDefauleMountName", DataFormat=DataFormat.Default)]
        public string sDefauleMountName
        {
            get { return this._sDefauleMountName; }
            set { this._sDefauleMountName = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries an item id and a count, and both are required on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C_S_UpLevel")]
    public class C_S_UpLevel : IExtensible
    {
        private int _nItemId;
        private int _nCount;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name=@"nItemId", DataFormat=DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return this._nItemId; }
            set { this._nItemId = value; }
        }
        [ProtoMember(2, IsRequired=true, Name=@"nCount", DataFormat=DataFormat.TwosComplement)]
        public int nCount
        {
            get { return this._nCount; }
            set { this._nCount = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// nLevel and nExp are always sent, attrList may be empty, and nCE and nAddExp may be absent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"S_C_UpLevelResult")]
    public class S_C_UpLevelResult : IExtensible
    {
        private int _nLevel;
        private int _nExp;
        private readonly List<attrKeyValue> _attrList = new List<attrKeyValue>();
        /// <summary>
        /// These nullable backing fields record whether each optional value is present. Null means
        /// absent, and any value, including 0, means present.
        /// </summary>
        private long? _nCE;
        private int? _nAddExp;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name=@"nLevel", DataFormat=DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return this._nLevel; }
            set { this._nLevel = value; }
        }
        [ProtoMember(2, IsRequired=true, Name=@"nExp", DataFormat=DataFormat.TwosComplement)]
        public int nExp
        {
            get { return this._nExp; }
            set { this._nExp = value; }
        }
        [ProtoMember(3, Name=@"attrList", DataFormat=DataFormat.Default)]
        public List<attrKeyValue> attrList
        {
            get { return this._attrList; }
        }
        /// <summary>
        /// Reading gives 0 when the field is absent, so only nCESpecified can tell an absent nCE
        /// from a sent 0. Any assignment, even of 0, marks the value present.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name=@"nCE", DataFormat=DataFormat.TwosComplement)]
        public long nCE
        {
            get { return this._nCE ?? default(long); }
            set { this._nCE = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nCESpecified
        {
            get { return this._nCE != null; }
            set
            {
                // Acts only when the requested state differs from the current one. For example, on
                // a fresh object, setting true finds _nCE null, so it stores nCE, which reads as
                // 0, and 0 becomes present. Setting false on a present value clears it to null.
                // Setting true again while present keeps the stored value.
                if (value == (this._nCE == null))
                    this._nCE = value ? this.nCE : (long?)null;
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming convention, which lets a serializer skip nCE while it
        /// is absent.
        /// </summary>
        private bool ShouldSerializenCE()
        {
            return this.nCESpecified;
        }
        /// <summary>
        /// Follows the Reset naming convention and returns nCE to absent through the Specified
        /// setter.
        /// </summary>
        private void ResetnCE()
        {
            this.nCESpecified = false;
        }
        /// <summary>
        /// Uses the same optional pattern as nCE: the getter falls back to 0, and assignment marks
        /// the value present.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name=@"nAddExp", DataFormat=DataFormat.TwosComplement)]
        public int nAddExp
        {
            get { return this._nAddExp ?? default(int); }
            set { this._nAddExp = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nAddExpSpecified
        {
            get { return this._nAddExp != null; }
            set
            {
                // Makes the same state change as for nCE. True on an absent value stores 0, and
                // false on a present one clears it.
                if (value == (this._nAddExp == null))
                    this._nAddExp = value ? this.nAddExp : (int?)null;
            }
        }
        /// <summary>
        /// Lets serialization leave out nAddExp while it has never been set or has been reset.
        /// </summary>
        private bool ShouldSerializenAddExp()
        {
            return this.nAddExpSpecified;
        }
        /// <summary>
        /// Marks nAddExp absent again, and the previous value is lost.
        /// </summary>
        private void ResetnAddExp()
        {
            this.nAddExpSpecified = false;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
