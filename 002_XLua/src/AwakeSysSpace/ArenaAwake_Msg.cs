/*
 * Declares two protobuf-net messages that each carry a repeated list of CommonSpace.ItemNode. The
 * first also has three required int fields ahead of its list. Both allocate their list in the
 * constructor and expose it get-only, so decoding fills the existing list instead of assigning a
 * new one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace AwakeSysSpace
{
	[Serializable, ProtoContract(Name = @"AwakeData")]
	public class AwakeData : IExtensible
	{
		/// <summary>
		/// The list is created here because the field is readonly and the property has no setter,
		/// so this allocation is the only one. The deserializer then appends decoded items into it.
		/// </summary>
		public AwakeData() => _list = new List<CommonSpace.ItemNode>();
        private int _nLv;
        /// <summary>
        /// Required, so a level of 0 is still written under tag 1 rather than omitted.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nLv", DataFormat = DataFormat.TwosComplement)]
        public int nLv
        {
            get => _nLv;
            set => _nLv = value;
        }

        private int _nFBState;
        [ProtoMember(2, IsRequired = true, Name = @"nFBState", DataFormat = DataFormat.TwosComplement)]
        public int nFBState
        {
            get => _nFBState;
            set => _nFBState = value;
        }

        private int _nState;
        [ProtoMember(3, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get => _nState;
            set => _nState = value;
        }

        private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _list;
        /// <summary>
        /// Each ItemNode is encoded as a length-delimited nested message under tag 4, one entry per
        /// element, and the order is kept.
        /// </summary>
        [ProtoMember(4, Name = @"list", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<CommonSpace.ItemNode> list
        {
            get => _list;
        }

        private  ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension  IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}


	[Serializable, ProtoContract(Name = @"S2C_Submit_Item")]
	public class S2C_Submit_Item : IExtensible
	{
		/// <summary>
		/// Same construction rule as AwakeData: the list must exist before protobuf-net reads it
		/// through the getter.
		/// </summary>
		public S2C_Submit_Item() => _list = new List<CommonSpace.ItemNode>();
        private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _list;
        /// <summary>
        /// Here the list sits at tag 1, so this message is just a sequence of nested ItemNode
        /// entries. An empty list serializes to zero bytes.
        /// </summary>
        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<CommonSpace.ItemNode> list
        {
            get => _list;
        }

        private  ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension  IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
