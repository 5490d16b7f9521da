/*
 * Defines a protobuf-net message with three required scalars and one required string. It also
 * carries a repeated list of LimitShopItemNode entries under tag 4.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace GameActivity2
{
    [Serializable, ProtoContract(Name="LimitShopPanel")]
    public class LimitShopPanel : IExtensible
    {
        private int _nCountDown;
        private string _sActDesc;
        private int _nLotteryNum;
        /// <summary>
        /// The list is created once and exposed without a setter, so it is never null. protobuf-net
        /// appends decoded entries to it, and an empty list writes no tag 4 entries.
        /// </summary>
        private readonly List<LimitShopItemNode> _itemList = new List<LimitShopItemNode>();
        private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nCountDown", DataFormat=DataFormat.ZigZag)]
        public int nCountDown
		{
			get { return this._nCountDown;}
			set { this._nCountDown = value;}
		}
		
		/// <summary>
		/// DataFormat.Default on a string means a length-prefixed UTF-8 value.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="sActDesc", DataFormat=DataFormat.Default)]
        public string sActDesc
		{
			get { return this._sActDesc;}
			set { this._sActDesc = value;}
		}
		
		[ProtoMember(3, IsRequired=true, Name="nLotteryNum", DataFormat=DataFormat.ZigZag)]
        public int nLotteryNum
		{
			get { return this._nLotteryNum;}
			set { this._nLotteryNum = value;}
		}
		
		[ProtoMember(4, Name="itemList", DataFormat=DataFormat.Default)]
        public List<LimitShopItemNode> itemList
		{
			get { return this._itemList;}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
