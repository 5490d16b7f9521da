/*
 * A protobuf-net entry pairing a required nSkillId with a required nLevel, used as the list
 * element of skillList in S_C_LightWeapon_Panel.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="lightWeaponSkill")]
	public class lightWeaponSkill : IExtensible
	{
		
		private int _nSkillId;
		
		/// <summary>
		/// C_S_UpSkill carries a nSkillId under the same tag and encoding.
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
		
		
		private int _nLevel;
		
		[ProtoMember(2, IsRequired=true, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
		public int nLevel
		{
			get
			{
				return _nLevel;
			}
			set
			{
				_nLevel = value;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
