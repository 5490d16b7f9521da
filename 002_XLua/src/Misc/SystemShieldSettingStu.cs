using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// One shield of S_C_SystemShieldSetting: nType as in C_S_SetSystemShield, nStatus 1 when on. No
	/// file of the program gives the tag numbers, so the fields carry no ProtoMember and stay at
	/// their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"SystemShieldSettingStu")]
	public class SystemShieldSettingStu : IExtensible
	{
		public SystemShieldSettingStu() {}

		private int _nType;
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nStatus;
		public int nStatus
		{
			get { return _nStatus; }
			set { _nStatus = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
