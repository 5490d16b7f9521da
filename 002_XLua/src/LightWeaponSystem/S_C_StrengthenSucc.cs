/*
 * A protobuf-net message with one required int, nStrengthenLv, a field of the same name that
 * S_C_LightWeapon_Panel carries under tag 2 but here under tag 1.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="S_C_StrengthenSucc")]
	public class S_C_StrengthenSucc : IExtensible
	{
		
		private int _nStrengthenLv;
		
		[ProtoMember(1, IsRequired=true, Name="nStrengthenLv", DataFormat=DataFormat.TwosComplement)]
		public int nStrengthenLv
		{
			get
			{
				return _nStrengthenLv;
			}
			set
			{
				_nStrengthenLv = value;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
