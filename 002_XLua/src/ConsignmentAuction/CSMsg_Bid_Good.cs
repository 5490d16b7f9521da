/*
 * Describes a protobuf-net message with a required double under tag 1 and two required ints under
 * tags 2 and 3. Unknown fields go to a lazily created extension object, and XLua Hotfix makes its
 * members patchable from Lua.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Bid_Good")]
	[Hotfix]
	public class CSMsg_Bid_Good : IExtensible
	{
		private double _dConsignmentItemID;
		private int _iBidType;
		private int _iNewPrice;
		private IExtension extensionObject;
		public CSMsg_Bid_Good()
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

		/// <summary>
		/// TwosComplement encodes ints as plain varints without zigzag, so a negative value such as
		/// -1 takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="iBidType", DataFormat=DataFormat.TwosComplement)]
		public int iBidType
		{
			get
			{
				return this._iBidType;
			}
			set
			{
				this._iBidType = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="iNewPrice", DataFormat=DataFormat.TwosComplement)]
		public int iNewPrice
		{
			get
			{
				return this._iNewPrice;
			}
			set
			{
				this._iNewPrice = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
