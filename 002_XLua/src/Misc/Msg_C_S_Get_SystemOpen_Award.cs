using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Claims the reward of one function preview entry (misc message 106). No file of the program
	/// gives the field's tag number, so id carries no ProtoMember and is not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_C_S_Get_SystemOpen_Award")]
	public class Msg_C_S_Get_SystemOpen_Award : IExtensible
	{
		public Msg_C_S_Get_SystemOpen_Award() {}

		private int _id;
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
