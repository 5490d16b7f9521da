/*
 * A protobuf-net message carrying two required ints, nType and nId, each encoded as a plain
 * varint.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="C_S_LightWeaponHandle")]
	public class C_S_LightWeaponHandle : IExtensible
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
		
		
		private int _nId;
		
		[ProtoMember(2, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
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
		/// <summary>
		/// Keeps wire fields this class does not declare, so they survive a read and rewrite; it is
		/// created lazily on request.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
