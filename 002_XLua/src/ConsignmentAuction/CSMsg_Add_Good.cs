/*
 * Defines a protobuf-net message that carries five required 32-bit integers under tags 1 to 5, and
 * keeps fields it does not declare in an extension slot. The XLua Hotfix attribute lets Lua code
 * replace its members at run time.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Add_Good")]
	[Hotfix]
	public class CSMsg_Add_Good : IExtensible
	{
		/// <summary>
		/// Each backing field starts at 0. Because every member is IsRequired, an unset field is
		/// still written as 0 and is not left out.
		/// </summary>
		private int _iPos;
		private int _iItemTypeID;
		private int _iRPrice;
		private int _iBPrice;
		private int _iZipNum;
		private IExtension extensionObject;
		public CSMsg_Add_Good()
		{
		}

		[ProtoMember(1, IsRequired=true, Name="iPos", DataFormat=DataFormat.TwosComplement)]
		public int iPos
		{
			get
			{
				return this._iPos;
			}
			set
			{
				this._iPos = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="iItemTypeID", DataFormat=DataFormat.TwosComplement)]
		public int iItemTypeID
		{
			get
			{
				return this._iItemTypeID;
			}
			set
			{
				this._iItemTypeID = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="iRPrice", DataFormat=DataFormat.TwosComplement)]
		public int iRPrice
		{
			get
			{
				return this._iRPrice;
			}
			set
			{
				this._iRPrice = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="iBPrice", DataFormat=DataFormat.TwosComplement)]
		public int iBPrice
		{
			get
			{
				return this._iBPrice;
			}
			set
			{
				this._iBPrice = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="iZipNum", DataFormat=DataFormat.TwosComplement)]
		public int iZipNum
		{
			get
			{
				return this._iZipNum;
			}
			set
			{
				this._iZipNum = value;
			}
		}

		/// <summary>
		/// Creates the extension store only when createIfMissing is true, so unrecognised tags read
		/// during deserialization are kept and written back out.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
