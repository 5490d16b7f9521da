/*
 * A protobuf-net entry of four required ints, nId, nStep, nCe and nWear, sent alone in
 * S_C_LightWeaponHandleSuccess and as list elements in S_C_LightWeapon_Panel.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="lightWeaponInfo")]
	public class lightWeaponInfo : IExtensible
	{
		
		private int _nId;
		
		[ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
		public int nId
		{
			get
			{
				return _nId;
			}
			set
			{
				_nId = value;
			}
		}
		
		
		private int _nStep;
		
		/// <summary>
		/// Tags run 1, 3, 4, 5 with no field under tag 2; a reader that meets tag 2 keeps it in the
		/// extension object rather than failing.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="nStep", DataFormat=DataFormat.TwosComplement)]
		public int nStep
		{
			get
			{
				return _nStep;
			}
			set
			{
				_nStep = value;
			}
		}
		
		
		private int _nCe;
		
		[ProtoMember(4, IsRequired=true, Name="nCe", DataFormat=DataFormat.TwosComplement)]
		public int nCe
		{
			get
			{
				return _nCe;
			}
			set
			{
				_nCe = value;
			}
		}
		
		
		private int _nWear;
		
		[ProtoMember(5, IsRequired=true, Name="nWear", DataFormat=DataFormat.TwosComplement)]
		public int nWear
		{
			get
			{
				return _nWear;
			}
			set
			{
				_nWear = value;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
