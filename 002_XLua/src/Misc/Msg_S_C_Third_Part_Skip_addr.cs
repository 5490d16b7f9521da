using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The address of a third-party page to open, decoded by ThirdPartSkipAddrPanelLogic and opened
	/// by ThirdPartSkipAddrPanelData. No file of the program gives the field's tag number, so addr
	/// carries no ProtoMember and reads null after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_S_C_Third_Part_Skip_addr")]
	public class Msg_S_C_Third_Part_Skip_addr : IExtensible
	{
		public Msg_S_C_Third_Part_Skip_addr() {}

		private string _addr;
		public string addr
		{
			get { return _addr; }
			set { _addr = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
