/*
 * Defines a protobuf-net message that pairs five required scalars and a string with ItemNode data
 * from CommonSpace. The ItemNode data is one nested consumeItem plus two repeated lists, each
 * encoded as length-prefixed sub-messages.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using CommonSpace;
namespace GameActivity2
{
    [Serializable, ProtoContract(Name="MonopolyPanel")]
    public class MonopolyPanel : IExtensible
    {
        private int _nCountDown;
        private string _sActDesc;
        private int _nPos;
        private int _nSpeicalDiceNum;
        private int _nForwardTotalNum;
        /// <summary>
        /// Nothing in this class creates consumeItem, so it stays null until it is assigned or
        /// decoded.
        /// </summary>
        private ItemNode _consumeItem;
        /// <summary>
        /// Both lists are readonly and pre-created, so callers fill them in place with Add instead
        /// of assigning a new list. Decoding into an existing instance adds to whatever entries are
        /// already there.
        /// </summary>
        private readonly List<ItemNode> _itemList = new List<ItemNode>();
        private readonly List<ItemNode> _cumItemList = new List<ItemNode>();
        private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nCountDown", DataFormat=DataFormat.ZigZag)]
        public int nCountDown
		{
			get { return this._nCountDown;}
			set { this._nCountDown = value;}
		}
		
		[ProtoMember(2, IsRequired=true, Name="sActDesc", DataFormat=DataFormat.Default)]
        public string sActDesc
		{
			get { return this._sActDesc;}
			set { this._sActDesc = value;}
		}
		
		[ProtoMember(3, IsRequired=true, Name="nPos", DataFormat=DataFormat.ZigZag)]
        public int nPos
		{
			get { return this._nPos;}
			set { this._nPos = value;}
		}
		
		[ProtoMember(4, IsRequired=true, Name="nSpeicalDiceNum", DataFormat=DataFormat.ZigZag)]
        public int nSpeicalDiceNum
		{
			get { return this._nSpeicalDiceNum;}
			set { this._nSpeicalDiceNum = value;}
		}
		
		[ProtoMember(5, IsRequired=true, Name="nForwardTotalNum", DataFormat=DataFormat.ZigZag)]
        public int nForwardTotalNum
		{
			get { return this._nForwardTotalNum;}
			set { this._nForwardTotalNum = value;}
		}
		
		[ProtoMember(6, IsRequired=true, Name="consumeItem", DataFormat=DataFormat.Default)]
        public ItemNode consumeItem
		{
			get { return this._consumeItem;}
			set { this._consumeItem = value;}
		}
		
		/// <summary>
		/// itemList and cumItemList share the ItemNode type. They are told apart on the wire only
		/// by tags 7 and 8, so swapping those tags would swap the lists' contents.
		/// </summary>
		[ProtoMember(7, Name="itemList", DataFormat=DataFormat.Default)]
        public List<ItemNode> itemList
		{
			get { return this._itemList;}
		}
		
		[ProtoMember(8, Name="cumItemList", DataFormat=DataFormat.Default)]
        public List<ItemNode> cumItemList
		{
			get { return this._cumItemList;}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
