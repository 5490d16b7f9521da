/*
 * Defines a protobuf-net message with required integers nDay at tag 1 and nState at tag 2, plus a
 * repeated list of CommonSpace.ItemNode entries at tag 3. LoginGiftPanel holds a list of these
 * nodes, so each node nests its own item list one level deeper.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"rewardNode")]
	public partial class rewardNode : global::ProtoBuf.IExtensible
	{
		private int _nDay;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDay
		{
			get { return _nDay; }
			set { _nDay = value; }
		}

		private int _nState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}

		/// <summary>
		/// Created once and never replaced, this list gets one appended ItemNode for each tag 3
		/// entry during deserialization. An empty list writes nothing.
		/// </summary>
		private readonly List<global::CommonSpace.ItemNode> _itemList = new List<global::CommonSpace.ItemNode>();
		[global::ProtoBuf.ProtoMember(3, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::CommonSpace.ItemNode> itemList
		{
			get { return _itemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
