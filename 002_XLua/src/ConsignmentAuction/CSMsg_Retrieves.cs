/*
 * Groups CSMsg_Retrieve_Node entries into one protobuf-net message under repeated tag 1, each
 * written as an embedded sub-message. XLua Hotfix makes it patchable.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Retrieves")]
	[Hotfix]
	public class CSMsg_Retrieves : IExtensible
	{
		/// <summary>
		/// The list has no setter, so fill it in place. An empty list produces no tag 1 bytes at
		/// all.
		/// </summary>
		private readonly List<CSMsg_Retrieve_Node> _nodes = new List<CSMsg_Retrieve_Node>();
		private IExtension extensionObject;
		public CSMsg_Retrieves()
		{
		}

		[ProtoMember(1, Name="nodes", DataFormat=DataFormat.Default)]
		public List<CSMsg_Retrieve_Node> nodes
		{
			get
			{
				return this._nodes;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
