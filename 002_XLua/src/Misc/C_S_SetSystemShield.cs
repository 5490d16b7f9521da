using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Toggles one shield (misc message 119): nType 1 team, 2 friend, 3 guild, 4 private chat. No
	/// file of the program gives the field's tag number, so nType carries no ProtoMember and is not
	/// written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_SetSystemShield")]
	public class C_S_SetSystemShield : IExtensible
	{
		public C_S_SetSystemShield() {}

		private int _nType;
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
