/*
 * A protobuf-net message holding one required int, nSkillId, under tag 1.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="C_S_UpSkill")]
	public class C_S_UpSkill : IExtensible
	{
		
		private int _nSkillId;
		
		/// <summary>
		/// TwosComplement encoding makes a negative id take ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="nSkillId", DataFormat=DataFormat.TwosComplement)]
		public int nSkillId
		{
			get
			{
				return _nSkillId;
			}
			set
			{
				_nSkillId = value;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
