/*
 * Defines the nested protobuf-net contracts that the mystery shop messages embed.
 * MysteryShopServerItemStu is the shared item record, and MysteryShopServerRefreshAwardStu and
 * MysteryShopServerGoodsStu each hold one as their item field on tag 2. Every member is a required
 * varint int except the two item references and nParam, which is optional and kept in a nullable
 * backing field. The nParamSpecified property works with ShouldSerializenParam and ResetnParam so
 * that only an explicitly assigned nParam is written, and an absent one reads back as 0. Each type
 * also keeps an extension object for undeclared fields.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using XLua;

namespace GameActivity2
{
    [Serializable]
    [ProtoContract(Name = @"MysteryShopServerItemStu")]
    public class MysteryShopServerItemStu : IExtensible
    {
        private int _nItemID;
        [ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = DataFormat.TwosComplement)]
        public int nItemID
        {
            get
            {
                return _nItemID;
            }
            set
            {
                _nItemID = value;
            }
        }

        private int _nCount;
        [ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
        public int nCount
        {
            get
            {
                return _nCount;
            }
            set
            {
                _nCount = value;
            }
        }

        private int _nBind;
        [ProtoMember(3, IsRequired = true, Name = @"nBind", DataFormat = DataFormat.TwosComplement)]
        public int nBind
        {
            get
            {
                return _nBind;
            }
            set
            {
                _nBind = value;
            }
        }

        /// <summary>
        /// The nullable backing field tells "never set" apart from 0. The nParam getter hides this
        /// difference and returns 0 when nothing is set.
        /// </summary>
        private Int32? _nParam;
        /// <summary>
        /// IsRequired is false, so protobuf-net writes tag 4 only when ShouldSerializenParam
        /// returns true. When tag 4 is missing from the input, the backing field stays null.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"nParam", DataFormat = DataFormat.TwosComplement)]
        public int nParam
        {
            get
            {
                return _nParam.GetValueOrDefault();
            }
            set
            {
                // Any assignment, including 0, marks the value as present. So nParam = 0 is
                // written to the wire, while a field that was never touched is not.
                _nParam = new int?(value);
            }
        }

        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property-grid
        /// designers. It only reports and toggles whether nParam is present.
        /// </summary>
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nParamSpecified
        {
            get
            {
                return _nParam.HasValue;
            }
            set
            {
                // The setter acts only when the request changes presence: value is true while the
                // field is null, or false while it holds a value. Example: on a new object,
                // setting true stores nParam's default 0, so the field becomes present with value
                // 0; setting false afterwards resets it to null. Setting true when a value is
                // already present keeps that value.
                if (value == (this._nParam == null))
                {
                    _nParam = value ? nParam : (int?)null;
                }
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by matching the member name. These
        /// methods must keep the exact nParam suffix to take effect.
        /// </summary>
        private bool ShouldSerializenParam() => nParamSpecified;
        private void ResetnParam()
        {
            // Clearing goes through nParamSpecified, which sets the backing field to null only
            // when a value is present.
            nParamSpecified = false;
        }
        private IExtension extensionObject;
        public MysteryShopServerItemStu()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable]
    [ProtoContract(Name = @"MysteryShopServerRefreshAwardStu")]
    public class MysteryShopServerRefreshAwardStu : IExtensible
    {
        private int _nIndex;
        [ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
        public int nIndex
        {
            get
            {
                return _nIndex;
            }
            set
            {
                _nIndex = value;
            }
        }

        /// <summary>
        /// Starts null until it is assigned or read from tag 2. When present, it is encoded as a
        /// nested MysteryShopServerItemStu message with its own tags 1 to 4.
        /// </summary>
        private MysteryShopServerItemStu _item;
        [ProtoMember(2, IsRequired = true, Name = @"item", DataFormat = DataFormat.Default)]
        public MysteryShopServerItemStu item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        private int _nState;
        [ProtoMember(3, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                return _nState;
            }
            set
            {
                _nState = value;
            }
        }

        private int _nVipLevel;
        [ProtoMember(4, IsRequired = true, Name = @"nVipLevel", DataFormat = DataFormat.TwosComplement)]
        public int nVipLevel
        {
            get
            {
                return _nVipLevel;
            }
            set
            {
                _nVipLevel = value;
            }
        }

        private int _nNeedServerRefreshCnt;
        [ProtoMember(5, IsRequired = true, Name = @"nNeedServerRefreshCnt", DataFormat = DataFormat.TwosComplement)]
        public int nNeedServerRefreshCnt
        {
            get
            {
                return _nNeedServerRefreshCnt;
            }
            set
            {
                _nNeedServerRefreshCnt = value;
            }
        }

        /// <summary>
        /// Like the other contracts, this keeps undeclared fields so they can be written back out,
        /// and it stays null until protobuf-net requests it.
        /// </summary>
        private IExtension extensionObject;
        public MysteryShopServerRefreshAwardStu()
        {
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    /// <summary>
    /// Has six tags: an id, an embedded item and four required ints. No code here ties nPrice,
    /// nOriPrice or nCanBuyCnt to one another; each is stored exactly as received.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"MysteryShopServerGoodsStu")]
    public class MysteryShopServerGoodsStu : IExtensible
    {
        private int _nId;
        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get
            {
                return _nId;
            }
            set
            {
                _nId = value;
            }
        }

        /// <summary>
        /// Uses the same embedded-item layout as the refresh award's tag 2, so both types nest the
        /// same MysteryShopServerItemStu contract, including its optional nParam.
        /// </summary>
        private MysteryShopServerItemStu _item;
        [ProtoMember(2, IsRequired = true, Name = @"item", DataFormat = DataFormat.Default)]
        public MysteryShopServerItemStu item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        private int _nCanBuyCnt;
        [ProtoMember(3, IsRequired = true, Name = @"nCanBuyCnt", DataFormat = DataFormat.TwosComplement)]
        public int nCanBuyCnt
        {
            get
            {
                return _nCanBuyCnt;
            }
            set
            {
                _nCanBuyCnt = value;
            }
        }

        private int _nPrice;
        [ProtoMember(4, IsRequired = true, Name = @"nPrice", DataFormat = DataFormat.TwosComplement)]
        public int nPrice
        {
            get
            {
                return _nPrice;
            }
            set
            {
                _nPrice = value;
            }
        }

        private int _nOriPrice;
        [ProtoMember(5, IsRequired = true, Name = @"nOriPrice", DataFormat = DataFormat.TwosComplement)]
        public int nOriPrice
        {
            get
            {
                return _nOriPrice;
            }
            set
            {
                _nOriPrice = value;
            }
        }

        private int _nType;
        [ProtoMember(6, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get
            {
                return _nType;
            }
            set
            {
                _nType = value;
            }
        }

        private IExtension extensionObject;
        public MysteryShopServerGoodsStu()
        {
        }
        /// <summary>
        /// Uses the same lazy extension store as the other contracts in both files.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
