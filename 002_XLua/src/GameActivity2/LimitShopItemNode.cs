/*
 * Defines one shop entry as a protobuf-net message: seven required ZigZag integers under tags 1 to
 * 7, plus the extension store. The same layout is used for the list in LimitShopPanel and for the
 * single entry in S_C_LimitShopExchange, so any change here affects both.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace GameActivity2
{
    [Serializable, ProtoContract(Name="LimitShopItemNode")]
    public class LimitShopItemNode : IExtensible
    {
        /// <summary>
        /// ZigZag keeps negative values short on the wire. For example, -1 encodes as 1 and 1 as 2,
        /// whereas a plain varint spends ten bytes on -1.
        /// </summary>
        private int _nId;
        private int _nItemID;
        private int _nCount;
        private int _nBind;
        private int _nLimitMaxNum;
        private int _nExchangeNum;
        private int _nNeedLottery;
        private IExtension extensionObject;

		/// <summary>
		/// Only the tag number identifies a field on the wire. Renumbering or reusing a tag breaks
		/// decoding for any peer that uses the same schema.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.ZigZag)]
        public int nId
		{
			get { return this._nId;}
			set { this._nId = value;}
		}
		
		[ProtoMember(2, IsRequired=true, Name="nItemID", DataFormat=DataFormat.ZigZag)]
        public int nItemID
		{
			get { return this._nItemID;}
			set { this._nItemID = value;}
		}
		
		[ProtoMember(3, IsRequired=true, Name="nCount", DataFormat=DataFormat.ZigZag)]
        public int nCount
		{
			get { return this._nCount;}
			set { this._nCount = value;}
		}
		
		[ProtoMember(4, IsRequired=true, Name="nBind", DataFormat=DataFormat.ZigZag)]
        public int nBind
		{
			get { return this._nBind;}
			set { this._nBind = value;}
		}
		
		[ProtoMember(5, IsRequired=true, Name="nLimitMaxNum", DataFormat=DataFormat.ZigZag)]
        public int nLimitMaxNum
		{
			get { return this._nLimitMaxNum;}
			set { this._nLimitMaxNum = value;}
		}
		
		[ProtoMember(6, IsRequired=true, Name="nExchangeNum", DataFormat=DataFormat.ZigZag)]
        public int nExchangeNum
		{
			get { return this._nExchangeNum;}
			set { this._nExchangeNum = value;}
		}
		
		[ProtoMember(7, IsRequired=true, Name="nNeedLottery", DataFormat=DataFormat.ZigZag)]
        public int nNeedLottery
		{
			get { return this._nNeedLottery;}
			set { this._nNeedLottery = value;}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
