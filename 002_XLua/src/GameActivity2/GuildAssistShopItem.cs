/*
 * Describes one shop entry as a protobuf-net message with tags 1 to 10: item number, two bargain
 * counters, two buy counters, a repeated award list, two prices, and description and name strings.
 * Every int and string is marked required, while the award list is repeated without IsRequired.
 * s_c_guildAssist_shop_data carries a list of these, and unknown fields are kept through the
 * extension object.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="GuildAssistShopItem")]
    [Serializable]
    public class GuildAssistShopItem : IExtensible
    {
        private int _itemNo;
        private int _bargainNum;
        private int _totalBargainNum;
        private int _remainBuyNum;
        private int _totalBuyNum;
        /// <summary>
        /// Readonly with no setter, so it is never null. Merging data into an existing instance
        /// appends to its awards rather than replacing them, and an empty list writes no tag 6
        /// entries.
        /// </summary>
        private readonly List<CommonAwardStu> _award = new List<CommonAwardStu>();
        private int _nOriPrice;
        private int _nPrice;
        /// <summary>
        /// sDesc and sName start null. They are tags 9 and 10, even though sName's property is
        /// declared before sDesc's.
        /// </summary>
        private string _sDesc;
        private string _sName;
        private IExtension extensionObject;

        /// <summary>
        /// Tag 2 is declared before tag 1. Declaration order has no effect on the format, because
        /// each field is found by its tag.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="bargainNum", DataFormat=DataFormat.TwosComplement)]
        public int bargainNum
        {
            get
            {
                return this._bargainNum;
            }
            set
            {
                this._bargainNum = value;
            }
        }

        /// <summary>
        /// Tag 6 has no IsRequired. With zero awards the tag is simply absent, and readers see an
        /// empty list.
        /// </summary>
        [ProtoMember(6, Name="award", DataFormat=DataFormat.Default)]
        public List<CommonAwardStu> award
        {
            get
            {
                return this._award;
            }
        }

        [ProtoMember(1, IsRequired=true, Name="itemNo", DataFormat=DataFormat.TwosComplement)]
        public int itemNo
        {
            get
            {
                return this._itemNo;
            }
            set
            {
                this._itemNo = value;
            }
        }

        /// <summary>
        /// nOriPrice (tag 7) and nPrice (tag 8) are separate required ints. The class neither
        /// compares them nor derives one from the other.
        /// </summary>
        [ProtoMember(7, IsRequired=true, Name="nOriPrice", DataFormat=DataFormat.TwosComplement)]
        public int nOriPrice
        {
            get
            {
                return this._nOriPrice;
            }
            set
            {
                this._nOriPrice = value;
            }
        }

        [ProtoMember(8, IsRequired=true, Name="nPrice", DataFormat=DataFormat.TwosComplement)]
        public int nPrice
        {
            get
            {
                return this._nPrice;
            }
            set
            {
                this._nPrice = value;
            }
        }

        [ProtoMember(10, IsRequired=true, Name="sName", DataFormat=DataFormat.Default)]
        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        [ProtoMember(9, IsRequired=true, Name="sDesc", DataFormat=DataFormat.Default)]
        public string sDesc
        {
            get
            {
                return this._sDesc;
            }
            set
            {
                this._sDesc = value;
            }
        }

        /// <summary>
        /// remainBuyNum and totalBuyNum, like the bargain pair at tags 2 and 3, are stored
        /// independently. Nothing keeps the remaining count at or below the total; for example, a
        /// remainBuyNum of 5 with a totalBuyNum of 3 deserializes exactly as given.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="remainBuyNum", DataFormat=DataFormat.TwosComplement)]
        public int remainBuyNum
        {
            get
            {
                return this._remainBuyNum;
            }
            set
            {
                this._remainBuyNum = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="totalBargainNum", DataFormat=DataFormat.TwosComplement)]
        public int totalBargainNum
        {
            get
            {
                return this._totalBargainNum;
            }
            set
            {
                this._totalBargainNum = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="totalBuyNum", DataFormat=DataFormat.TwosComplement)]
        public int totalBuyNum
        {
            get
            {
                return this._totalBuyNum;
            }
            set
            {
                this._totalBuyNum = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
