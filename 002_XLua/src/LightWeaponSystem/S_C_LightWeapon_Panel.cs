/*
 * A protobuf-net message bundling three repeated lists, of lightWeaponInfo, inspriptionInfo and
 * lightWeaponSkill entries, with a required int nStrengthenLv.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="S_C_LightWeapon_Panel")]
	public class S_C_LightWeapon_Panel : IExtensible
	{
		
		/// <summary>
		/// Each list field is readonly and get-only: deserialization adds entries to the existing
		/// list, and a missing field leaves it empty rather than null.
		/// </summary>
		private readonly List<lightWeaponInfo> _lightWeaponlist = new List<lightWeaponInfo>();
		
		[ProtoMember(1, Name="lightWeaponlist", DataFormat=DataFormat.Default)]
		public List<lightWeaponInfo> lightWeaponlist
		{
			get
			{
				return _lightWeaponlist;
			}
		}
		
		
		private int _nStrengthenLv;
		
		/// <summary>
		/// Tag 2 sits between two list tags; the tag numbers, not the member order, fix the wire
		/// layout.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="nStrengthenLv", DataFormat=DataFormat.TwosComplement)]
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
		
		
		private readonly List<inspriptionInfo> _inspriptionList = new List<inspriptionInfo>();
		
		[ProtoMember(3, Name="inspriptionList", DataFormat=DataFormat.Default)]
		public List<inspriptionInfo> inspriptionList
		{
			get
			{
				return _inspriptionList;
			}
		}
		
		
		private readonly List<lightWeaponSkill> _skillList = new List<lightWeaponSkill>();
		
		[ProtoMember(4, Name="skillList", DataFormat=DataFormat.Default)]
		public List<lightWeaponSkill> skillList
		{
			get
			{
				return _skillList;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
