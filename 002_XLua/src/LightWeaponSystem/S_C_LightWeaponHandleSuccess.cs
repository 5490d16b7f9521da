/*
 * A protobuf-net message pairing a required int nType with one required lightWeaponInfo in
 * newInfo.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="S_C_LightWeaponHandleSuccess")]
	public class S_C_LightWeaponHandleSuccess : IExtensible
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
		/// Starts null, so a newly constructed message has no newInfo until one is assigned or
		/// deserialized; this embedded message is written length-delimited under tag 2.
		/// </summary>
		private lightWeaponInfo _newInfo;
		
		[ProtoMember(2, IsRequired=true, Name="newInfo", DataFormat=DataFormat.Default)]
		public lightWeaponInfo newInfo
		{
			get
			{
				return _newInfo;
			}
			set
			{
				_newInfo = value;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
