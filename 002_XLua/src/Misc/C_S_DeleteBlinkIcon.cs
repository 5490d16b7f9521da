using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Stops the opening effect of a function icon (misc message 121). No file of the program gives
	/// the field's tag number, so nIconId carries no ProtoMember and is not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_DeleteBlinkIcon")]
	public class C_S_DeleteBlinkIcon : IExtensible
	{
		public C_S_DeleteBlinkIcon() {}

		private int _nIconId;
		public int nIconId
		{
			get { return _nIconId; }
			set { _nIconId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
