/*
 * Encodes one required double under protobuf tag 1 as a protobuf-net message, and XLua Hotfix
 * allows Lua to patch its members.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_On_Off_Sale")]
	[Hotfix]
	public class CSMsg_On_Off_Sale : IExtensible
	{
		private double _dConsignmentItemID;
		private IExtension extensionObject;
		public CSMsg_On_Off_Sale()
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
		/// Extension storage is allocated lazily and keeps any undeclared fields met during
		/// deserialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
