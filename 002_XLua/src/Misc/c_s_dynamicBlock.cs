using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Asks the server about a dynamic block (misc message 112). No file of the program gives the
	/// field's tag number, so blockId carries no ProtoMember and is not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"c_s_dynamicBlock")]
	public class c_s_dynamicBlock : IExtensible
	{
		public c_s_dynamicBlock() {}

		private int _blockId;
		public int blockId
		{
			get { return _blockId; }
			set { _blockId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
