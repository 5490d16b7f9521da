/*
 * Defines a protobuf-net message with a repeated int under tag 1 and a required int under tag 2,
 * plus storage for unknown fields, patchable through XLua Hotfix.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Get_Goods_Putaway_Num")]
	[Hotfix]
	public class CSMsg_Get_Goods_Putaway_Num : IExtensible
	{
		/// <summary>
		/// The list is created once and has no setter. Callers add to it, and deserialization
		/// appends into this same instance. An empty list writes nothing for tag 1.
		/// </summary>
		private readonly List<int> _iType = new List<int>();
		private int _iGetLabelType;
		private IExtension extensionObject;
		public CSMsg_Get_Goods_Putaway_Num()
		{
		}

		[ProtoMember(1, Name="iType", DataFormat=DataFormat.TwosComplement)]
		public List<int> iType
		{
			get
			{
				return this._iType;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="iGetLabelType", DataFormat=DataFormat.TwosComplement)]
		public int iGetLabelType
		{
			get
			{
				return this._iGetLabelType;
			}
			set
			{
				this._iGetLabelType = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
