/*
 * Defines a protobuf-net message pairing a required nLotteryNum with one LimitShopItemNode, the
 * same entry layout used in LimitShopPanel's list.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace GameActivity2
{
    [Serializable, ProtoContract(Name="S_C_LimitShopExchange")]
    public class S_C_LimitShopExchange : IExtensible
    {
        private int _nLotteryNum;
        private LimitShopItemNode _singleItem;
        private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nLotteryNum", DataFormat=DataFormat.ZigZag)]
        public int nLotteryNum
		{
			get { return this._nLotteryNum;}
			set { this._nLotteryNum = value;}
		}
		
		/// <summary>
		/// The nested entry is written length-prefixed under tag 2 and carries its own tags 1 to 7
		/// inside. It starts null until it is assigned or decoded.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="singleItem", DataFormat=DataFormat.Default)]
        public LimitShopItemNode singleItem
		{
			get { return this._singleItem;}
			set { this._singleItem = value;}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
