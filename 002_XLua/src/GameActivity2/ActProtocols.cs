/*
 * Declares protobuf-net message contracts for two groups of messages. In the first group, one
 * outer message holds a list of ZhiZhenJinJieLing_Label entries, and each label holds a list of
 * ZhiZhenJinJieLing_AwardsNode entries, which in turn hold ItemNode lists. A second pair of
 * messages carries nType and nDay, and the reply adds nState. The second group is a list of
 * GuildPrivilegeActListNode entries. Every class follows the same pattern: private backing fields,
 * properties tagged with fixed field numbers, read-only lists created in the constructor, and an
 * extension slot for unknown fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using CommonSpace;
using ProtoBuf;
using UnityEngine;

namespace GameActivity2
{
    /// <summary>
    /// One element of ZhiZhenJinJieLing_Label.list: three required scalar fields (tags 1–3) and a
    /// repeated ItemNode field (tag 4).
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "ZhiZhenJinJieLing_AwardsNode")]
    public class ZhiZhenJinJieLing_AwardsNode : IExtensible
    {
        private int _nDay;
        private int _nState;
        private string _strDesc;
        /// <summary>
        /// Created once in the constructor and exposed without a setter, so it is never null; the
        /// deserializer adds decoded items to this existing instance, so reusing an object for a
        /// second decode appends unless the list is cleared first.
        /// </summary>
        private readonly List<ItemNode> _awards;
        /// <summary>
        /// IsRequired makes the field be written even when it is 0. TwosComplement uses a plain
        /// varint, so a negative value such as -1 takes ten bytes on the wire. Tag numbers must not
        /// change, or older and newer peers will read fields into the wrong properties.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nDay", DataFormat = DataFormat.TwosComplement)]
        public int nDay
        {
            get { return _nDay; }
            set { _nDay = value; }
        }
        
        [ProtoMember(2, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        
        [ProtoMember(3, IsRequired = true, Name = "strDesc", DataFormat = DataFormat.Default)]
        public string strDesc
        {
            get { return _strDesc; }
            set { _strDesc = value; }
        }
        
        /// <summary>
        /// A repeated field: an empty list writes nothing, and reading a message without tag 4
        /// leaves the list empty rather than null.
        /// </summary>
        [ProtoMember(4, Name = "awards", DataFormat = DataFormat.Default)]
        public List<ItemNode> awards
        {
            get { return _awards; }
        }
        
        public ZhiZhenJinJieLing_AwardsNode()
        {
            _awards = new List<ItemNode>();
        }
        
        /// <summary>
        /// Holds fields whose tag numbers this class does not declare, so they survive a read
        /// followed by a write; it stays null until the serializer first needs it.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Delegates to the library helper, which creates the store on demand when createIfMissing
        /// is true and otherwise can hand back nothing.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One element of S_C_GetPanel_ZhiZhenJinJieLing.list; tags 1–5 are required scalars, tag 6
    /// nests award nodes, and tag 7 is the only optional field.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "ZhiZhenJinJieLing_Label")]
    public class ZhiZhenJinJieLing_Label : IExtensible
    {
        private int _nType;
        private int _nPrice;
        private int _nBuyState;
        private string _strLabelName;
        private string _strDesc;
        private readonly List<ZhiZhenJinJieLing_AwardsNode> _list;
        /// <summary>
        /// Null means tag 7 was absent; any non-null value, including 0, means it is present and
        /// will be written.
        /// </summary>
        private int? _nRechargeType;
        [ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        
        [ProtoMember(2, IsRequired = true, Name = "nPrice", DataFormat = DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }
        
        [ProtoMember(3, IsRequired = true, Name = "nBuyState", DataFormat = DataFormat.TwosComplement)]
        public int nBuyState
        {
            get { return _nBuyState; }
            set { _nBuyState = value; }
        }
        
        [ProtoMember(4, IsRequired = true, Name = "strLabelName", DataFormat = DataFormat.Default)]
        public string strLabelName
        {
            get { return _strLabelName; }
            set { _strLabelName = value; }
        }
        
        [ProtoMember(5, IsRequired = true, Name = "strDesc", DataFormat = DataFormat.Default)]
        public string strDesc
        {
            get { return _strDesc; }
            set { _strDesc = value; }
        }
        
        [ProtoMember(6, Name = "list", DataFormat = DataFormat.Default)]
        public List<ZhiZhenJinJieLing_AwardsNode> list
        {
            get { return _list; }
        }
        
        /// <summary>
        /// Reads 0 when the field is absent, so 0 alone cannot tell "absent" from "sent as 0";
        /// check nRechargeTypeSpecified for that. Assigning any value, even 0, marks the field
        /// present.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = "nRechargeType", DataFormat = DataFormat.TwosComplement)]
        public int nRechargeType
        {
            get { return _nRechargeType ?? default(int); }
            set { _nRechargeType = value; }
        }
        
        [Browsable(false)]
        [XmlIgnore]
        public bool nRechargeTypeSpecified
        {
            get { return _nRechargeType != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Trace: unset,
                // set true → stored as 0 (the getter's default); holding 5, set true → unchanged;
                // holding 5, set false → null; unset, set false → unchanged.
                if (value == (_nRechargeType == null))
                    _nRechargeType = value ? nRechargeType : (int?)null;
            }
        }
        
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name, so renaming the property
        /// means renaming these too; an absent value is skipped when writing.
        /// </summary>
        private bool ShouldSerializenRechargeType()
        {
            return nRechargeTypeSpecified;
        }
        
        private void ResetnRechargeType()
        {
            nRechargeTypeSpecified = false;
        }
        
        public ZhiZhenJinJieLing_Label()
        {
            _list = new List<ZhiZhenJinJieLing_AwardsNode>();
        }
        
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Outer message of the first group: five required scalars, a repeated list of labels at tag 6,
    /// and an optional int at tag 7 using the same nullable pattern as
    /// ZhiZhenJinJieLing_Label.nRechargeType.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_GetPanel_ZhiZhenJinJieLing")]
    public class S_C_GetPanel_ZhiZhenJinJieLing : IExtensible
    {
        private int _nOriPrice;
        private int _nPackagePrice;
        private int _nCanPackage;
        private int _nRemainTime;
        private string _sName;
        private readonly List<ZhiZhenJinJieLing_Label> _list;
        /// <summary>
        /// Null means tag 7 is absent; the property below reads 0 in that case.
        /// </summary>
        private int? _nPackageRechargeType;
        [ProtoMember(1, IsRequired = true, Name = "nOriPrice", DataFormat = DataFormat.TwosComplement)]
        public int nOriPrice
        {
            get { return _nOriPrice; }
            set { _nOriPrice = value; }
        }
        
        [ProtoMember(2, IsRequired = true, Name = "nPackagePrice", DataFormat = DataFormat.TwosComplement)]
        public int nPackagePrice
        {
            get { return _nPackagePrice; }
            set { _nPackagePrice = value; }
        }
        
        [ProtoMember(3, IsRequired = true, Name = "nCanPackage", DataFormat = DataFormat.TwosComplement)]
        public int nCanPackage
        {
            get { return _nCanPackage; }
            set { _nCanPackage = value; }
        }
        
        [ProtoMember(4, IsRequired = true, Name = "nRemainTime", DataFormat = DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }
        
        [ProtoMember(5, IsRequired = true, Name = "sName", DataFormat = DataFormat.Default)]
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        
        [ProtoMember(6, Name = "list", DataFormat = DataFormat.Default)]
        public List<ZhiZhenJinJieLing_Label> list
        {
            get { return _list; }
        }
        
        [ProtoMember(7, IsRequired = false, Name = "nPackageRechargeType", DataFormat = DataFormat.TwosComplement)]
        public int nPackageRechargeType
        {
            get { return _nPackageRechargeType ?? default(int); }
            set { _nPackageRechargeType = value; }
        }
        
        [Browsable(false)]
        [XmlIgnore]
        public bool nPackageRechargeTypeSpecified
        {
            get { return _nPackageRechargeType != null; }
            set
            {
                // Same toggle rule as in the label: setting true on an unset field stores 0,
                // setting false clears it, and a request that matches the current state changes
                // nothing.
                if (value == (_nPackageRechargeType == null))
                    _nPackageRechargeType = value ? nPackageRechargeType : (int?)null;
            }
        }
        
        /// <summary>
        /// Consulted by protobuf-net by name; when this returns false, tag 7 is left out of the
        /// output.
        /// </summary>
        private bool ShouldSerializenPackageRechargeType()
        {
            return nPackageRechargeTypeSpecified;
        }
        
        private void ResetnPackageRechargeType()
        {
            nPackageRechargeTypeSpecified = false;
        }
        
        public S_C_GetPanel_ZhiZhenJinJieLing()
        {
            _list = new List<ZhiZhenJinJieLing_Label>();
        }
        
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Carries only two required ints, with no lists or optional fields; both are written even when
    /// 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "C_S_GetAward_ZhiZhenJinJieLing")]
    public class C_S_GetAward_ZhiZhenJinJieLing : IExtensible
    {
        private int _nType;
        private int _nDay;
        [ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        
        [ProtoMember(2, IsRequired = true, Name = "nDay", DataFormat = DataFormat.TwosComplement)]
        public int nDay
        {
            get { return _nDay; }
            set { _nDay = value; }
        }
        
        public C_S_GetAward_ZhiZhenJinJieLing() {}
        
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Repeats nType and nDay from the request above and adds nState at tag 3; tag numbers 1 and 2
    /// match the request, but the two types are separate contracts.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_GetAward_ZhiZhenJinJieLing")]
    public class S_C_GetAward_ZhiZhenJinJieLing : IExtensible
    {
        private int _nType;
        private int _nDay;
        private int _nState;
        [ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        
        [ProtoMember(2, IsRequired = true, Name = "nDay", DataFormat = DataFormat.TwosComplement)]
        public int nDay
        {
            get { return _nDay; }
            set { _nDay = value; }
        }
        
        [ProtoMember(3, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        
        public S_C_GetAward_ZhiZhenJinJieLing() {}
        
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// One element of S_C_GuildPrivilegeActList.list: a type number, a name and an nRedPoint int,
    /// all required.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "GuildPrivilegeActListNode")]
    public class GuildPrivilegeActListNode : IExtensible
    {
        private int _nActType;
        private string _sActName;
        private int _nRedPoint;
        [ProtoMember(1, IsRequired = true, Name = "nActType", DataFormat = DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }
        
        [ProtoMember(2, IsRequired = true, Name = "sActName", DataFormat = DataFormat.Default)]
        public string sActName
        {
            get { return _sActName; }
            set { _sActName = value; }
        }
        
        [ProtoMember(3, IsRequired = true, Name = "nRedPoint", DataFormat = DataFormat.TwosComplement)]
        public int nRedPoint
        {
            get { return _nRedPoint; }
            set { _nRedPoint = value; }
        }
        
        public GuildPrivilegeActListNode() {}
        
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Contains only a repeated field, so an empty list serializes to zero bytes, and decoding zero
    /// bytes gives an instance with an empty list.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_GuildPrivilegeActList")]
    public class S_C_GuildPrivilegeActList : IExtensible
    {
        /// <summary>
        /// Read-only, created in the constructor; decoding appends into it just like the other list
        /// fields in this namespace.
        /// </summary>
        private readonly List<GuildPrivilegeActListNode> _list;
        [ProtoMember(1, Name = "list", DataFormat = DataFormat.Default)]
        public List<GuildPrivilegeActListNode> list
        {
            get { return _list; }
        }
        
        public S_C_GuildPrivilegeActList()
        {
            _list = new List<GuildPrivilegeActListNode>();
        }
        
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
