/*
 * Protobuf-net contracts for a panel of priced nodes and for claiming one node by index.
 * S_C_GetPanel_ZhiZhenFeiShengLing holds four required counters, a repeated list of
 * ZhiZhenFeiShengLing_node, and an optional tag 6. Each node holds index, price, state, text, and
 * an item list, plus its own optional tag 6. C_S_GetAward_ZhiZhenFeiShengLing sends only an
 * nIndex, and S_C_GetAward_ZhiZhenFeiShengLing returns that index with a state. Both optional ints
 * use a nullable backing field with Specified, ShouldSerialize and Reset members, so absence can
 * be told apart from 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity2
{
    /// <summary>
    /// 飞升令节点
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ZhiZhenFeiShengLing_node")]
    public class ZhiZhenFeiShengLing_node : IExtensible
    {
        private int _nIndex;
        
        /// <summary>
        /// Tag 1 varint, always written because it is required; C_S_GetAward_ZhiZhenFeiShengLing
        /// and S_C_GetAward_ZhiZhenFeiShengLing use the same tag and encoding for their nIndex.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private int _nPrice;

        [ProtoMember(2, IsRequired = true, Name = @"nPrice", DataFormat = DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }

        private int _nState;
        
        [ProtoMember(3, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private string _strDesc;
        
        /// <summary>
        /// Tag 4 is written as a length-prefixed UTF-8 string, and IsRequired means an empty string
        /// is still sent.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"strDesc", DataFormat = DataFormat.Default)]
        public string strDesc
        {
            get { return _strDesc; }
            set { _strDesc = value; }
        }

        /// <summary>
        /// Readonly, so decoded items are appended to this list; a reused node instance accumulates
        /// awards across decodes.
        /// </summary>
        private readonly List<CommonSpace.ItemNode> _awards = new List<CommonSpace.ItemNode>();
        
        [ProtoMember(5, Name = @"awards", DataFormat = DataFormat.Default)]
        public List<CommonSpace.ItemNode> awards
        {
            get { return _awards; }
        }

        /// <summary>
        /// Nullable so that "not received" (null) differs from an explicit 0; only a non-null value
        /// is written as tag 6.
        /// </summary>
        private int? _nRechargeType;
        
        [ProtoMember(6, IsRequired = false, Name = @"nRechargeType", DataFormat = DataFormat.TwosComplement)]
        public int nRechargeType
        {
            // Reads 0 when absent, so code that must know whether the sender supplied tag 6 has to
            // check nRechargeTypeSpecified, not the value.
            get { return _nRechargeType ?? default(int); }
            // Any assignment, including 0, makes the field present, so it will be serialized from
            // then on.
            set { _nRechargeType = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output, and Browsable(false) hides it in designer
        /// property grids; it only mirrors the presence of _nRechargeType.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRechargeTypeSpecified
        {
            get { return _nRechargeType != null; }
            // Acts only when the request changes presence. Setting true on an absent value stores
            // 0, the getter's default, and setting false on a present value clears it to null.
            // Setting true while 7 is stored leaves 7 in place.
            set { if (value == (_nRechargeType == null)) _nRechargeType = value ? this.nRechargeType : (int?)null; }
        }
        /// <summary>
        /// protobuf-net checks members following the ShouldSerialize naming convention and skips
        /// tag 6 when this returns false; ResetnRechargeType is the matching convention for
        /// returning to the absent state.
        /// </summary>
        private bool ShouldSerializenRechargeType() { return nRechargeTypeSpecified; }
        private void ResetnRechargeType() { nRechargeTypeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 获取面板信息
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_GetPanel_ZhiZhenFeiShengLing")]
    public class S_C_GetPanel_ZhiZhenFeiShengLing : IExtensible
    {
        private int _nOriPrice;
        
        [ProtoMember(1, IsRequired = true, Name = @"nOriPrice", DataFormat = DataFormat.TwosComplement)]
        public int nOriPrice
        {
            get { return _nOriPrice; }
            set { _nOriPrice = value; }
        }

        private int _nPackagePrice;

        [ProtoMember(2, IsRequired = true, Name = @"nPackagePrice", DataFormat = DataFormat.TwosComplement)]
        public int nPackagePrice
        {
            get { return _nPackagePrice; }
            set { _nPackagePrice = value; }
        }

        /// <summary>
        /// Required varint on tag 3; its values are not interpreted anywhere in this file.
        /// </summary>
        private int _nCanPackage;
        
        [ProtoMember(3, IsRequired = true, Name = @"nCanPackage", DataFormat = DataFormat.TwosComplement)]
        public int nCanPackage
        {
            get { return _nCanPackage; }
            set { _nCanPackage = value; }
        }

        private int _nRemainTime;
        
        [ProtoMember(4, IsRequired = true, Name = @"nRemainTime", DataFormat = DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }

        /// <summary>
        /// Same append-on-decode behaviour as the node's awards list, and an empty list writes no
        /// tag 5 at all.
        /// </summary>
        private readonly List<ZhiZhenFeiShengLing_node> _list = new List<ZhiZhenFeiShengLing_node>();
        
        [ProtoMember(5, Name = @"list", DataFormat = DataFormat.Default)]
        public List<ZhiZhenFeiShengLing_node> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Same optional pattern as nRechargeType on the node: null means tag 6 is omitted, and the
        /// getter then reports 0.
        /// </summary>
        private int? _nPackageRechargeType;
        
        [ProtoMember(6, IsRequired = false, Name = @"nPackageRechargeType", DataFormat = DataFormat.TwosComplement)]
        public int nPackageRechargeType
        {
            get { return _nPackageRechargeType ?? default(int); }
            set { _nPackageRechargeType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPackageRechargeTypeSpecified
        {
            get { return _nPackageRechargeType != null; }
            // Same presence-change rule as nRechargeTypeSpecified: true on absent stores 0, false
            // on present clears it, and any other call is a no-op.
            set { if (value == (_nPackageRechargeType == null)) _nPackageRechargeType = value ? this.nPackageRechargeType : (int?)null; }
        }
        /// <summary>
        /// Lets protobuf-net omit tag 6 from the panel whenever _nPackageRechargeType is null.
        /// </summary>
        private bool ShouldSerializenPackageRechargeType() { return nPackageRechargeTypeSpecified; }
        private void ResetnPackageRechargeType() { nPackageRechargeTypeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"C_S_GetAward_ZhiZhenFeiShengLing")]
    public class C_S_GetAward_ZhiZhenFeiShengLing : IExtensible
    {
        private int _nIndex;

        [ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 领取奖励的结果
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_GetAward_ZhiZhenFeiShengLing")]
    public class S_C_GetAward_ZhiZhenFeiShengLing : IExtensible
    {
        private int _nIndex;

        [ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private int _nState;

        /// <summary>
        /// Tag 2 follows the same required varint layout as nState in ZhiZhenFeiShengLing_node.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        /// <summary>
        /// Per-instance store for unknown fields, created lazily through GetExtensionObject as in
        /// every other contract here.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
