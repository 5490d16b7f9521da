/*
 * A protobuf-net entry of two required ints, nPos and nItemId, used as the list element in
 * S_C_InscriptionHandleSuccess and S_C_LightWeapon_Panel.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="inspriptionInfo")]
	public class inspriptionInfo : IExtensible
	{
		
		private int _nPos;
		
		[ProtoMember(1, IsRequired=true, Name="nPos", DataFormat=DataFormat.TwosComplement)]
		public int nPos
		{
			get
			{
				return _nPos;
			}
			set
			{
				_nPos = value;
			}
		}
		
		
		/// <summary>
		/// Unlike the nullable nItemId in C_S_InscriptionHandle, this one is always written, so
		/// zero is sent as zero.
		/// </summary>
		private int _nItemId;
		
		[ProtoMember(2, IsRequired=true, Name="nItemId", DataFormat=DataFormat.TwosComplement)]
		public int nItemId
		{
			get
			{
				return _nItemId;
			}
			set
			{
				_nItemId = value;
			}
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
