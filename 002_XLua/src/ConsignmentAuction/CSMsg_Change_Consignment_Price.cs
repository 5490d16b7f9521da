/*
 * Holds a protobuf-net message of one required double (tag 1) and two required ints (tags 2 and
 * 3), with an extension slot for undeclared fields. XLua's Hotfix attribute lets Lua replace its
 * members.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Change_Consignment_Price")]
	[Hotfix]
	public class CSMsg_Change_Consignment_Price : IExtensible
	{
		/// <summary>
		/// All three fields are IsRequired, so they are serialized even at their default of 0. A
		/// field the caller never set therefore goes out as 0 and is not omitted.
		/// </summary>
		private double _dConsignmentItemID;
		private int _iRPrice;
		private int _iBPrice;
		private IExtension extensionObject;
		public CSMsg_Change_Consignment_Price()
		{
		}

		[ProtoMember(1, IsRequired=true, Name="dConsignmentItemID", DataFormat=DataFormat.TwosComplement)]
		public double dConsignmentItemID
		{
			get
			{
				return this._dConsignmentItemID;
			}
			set
			{
				this._dConsignmentItemID = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="iRPrice", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(3, IsRequired=true, Name="iBPrice", DataFormat=DataFormat.TwosComplement)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
