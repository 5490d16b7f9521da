/*
 * Wraps a single required double under protobuf tag 1 in a protobuf-net message that XLua can
 * hotfix.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Get_Item_Info")]
	[Hotfix]
	public class CSMsg_Get_Item_Info : IExtensible
	{
		private double _dConsignmentItemID;
		private IExtension extensionObject;
		public CSMsg_Get_Item_Info()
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
		/// Returns the extension store and creates it only when createIfMissing is true, so
		/// unrecognised fields read in are kept for re-serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
