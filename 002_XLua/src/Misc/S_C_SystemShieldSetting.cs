using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The player's shield settings (misc talk 18, read by Setting3DEffectView). No file of the
	/// program gives the list's tag number, so list carries no ProtoMember and is empty after a
	/// decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_SystemShieldSetting")]
	public class S_C_SystemShieldSetting : IExtensible
	{
		public S_C_SystemShieldSetting() {}

		private readonly List<SystemShieldSettingStu> _list = new List<SystemShieldSettingStu>();
		public List<SystemShieldSettingStu> list
		{
			get { return _list; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
