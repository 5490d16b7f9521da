/*
 * Wraps one required double under protobuf tag 1 as a protobuf-net message, and the Hotfix
 * attribute lets XLua patch its members from Lua.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Attention")]
	[Hotfix]
	public class CSMsg_Attention : IExtensible
	{
		private double _dConsignmentItemID;
		private IExtension extensionObject;
		public CSMsg_Attention()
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
		/// Extension storage is created on demand, so unknown fields met during deserialization are
		/// kept.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
