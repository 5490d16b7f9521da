/*
 * A protobuf-net message pairing a required int nType with a repeated list of inspriptionInfo
 * entries, each entry being a position and an item id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="S_C_InscriptionHandleSuccess")]
	public class S_C_InscriptionHandleSuccess : IExtensible
	{
		
		private int _nType;
		
		[ProtoMember(1, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
		public int nType
		{
			get
			{
				return _nType;
			}
			set
			{
				_nType = value;
			}
		}
		
		
		/// <summary>
		/// The list is readonly and has no setter, so deserialization appends into it; an absent
		/// field leaves it empty, never null.
		/// </summary>
		private readonly List<inspriptionInfo> _inspriptionList = new List<inspriptionInfo>();
		
		[ProtoMember(2, Name="inspriptionList", DataFormat=DataFormat.Default)]
		public List<inspriptionInfo> inspriptionList
		{
			get
			{
				return _inspriptionList;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
