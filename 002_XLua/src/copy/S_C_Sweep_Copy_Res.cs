/*
 * Returns a required nCopyTypeID at tag 1, a required nRet at tag 2 and a repeated integer
 * itemList at tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace copy 
{
	[global::System.Serializable, ProtoContract(Name=@"S_C_Sweep_Copy_Res")]
	public class S_C_Sweep_Copy_Res : IExtensible
	{
		public S_C_Sweep_Copy_Res()
		{
			
			// Built here because itemList has no setter; decoding appends to it, so a message
			// without tag 3 yields an empty list.
			this._itemList = new List<int>();
		}
		
		private int _nCopyTypeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCopyTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCopyTypeID
		{
			get { return _nCopyTypeID; }
			set { _nCopyTypeID = value; }
		}
		private int _nRet;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRet
		{
			get { return _nRet; }
			set { _nRet = value; }
		}
		private readonly List<int> _itemList;
		/// <summary>
		/// Not marked packed, so each integer is written as its own tag-3 varint entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> itemList
		{
			get { return _itemList; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
