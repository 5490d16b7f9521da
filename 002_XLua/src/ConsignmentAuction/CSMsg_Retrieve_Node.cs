/*
 * Declares a protobuf-net message of two required ints under tags 1 and 2. It also serves as the
 * element type of the repeated nodes field in CSMsg_Retrieves, where each instance is encoded as a
 * length-prefixed sub-message.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Retrieve_Node")]
	[Hotfix]
	public class CSMsg_Retrieve_Node : IExtensible
	{
		private int _iPos;
		private int _iItemTypeID;
		private IExtension extensionObject;
		public CSMsg_Retrieve_Node()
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

		/// <summary>
		/// Each node keeps its own unknown fields separately from its container.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
