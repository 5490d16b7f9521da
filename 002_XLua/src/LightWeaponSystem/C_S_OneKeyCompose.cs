/*
 * A protobuf-net message with one required int, nTypeId, written under tag 1 even when zero
 * because IsRequired is set.
 */
using System;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="C_S_OneKeyCompose")]
	public class C_S_OneKeyCompose : IExtensible
	{
		
		private int _nTypeId;
		
		[ProtoMember(1, IsRequired=true, Name="nTypeId", DataFormat=DataFormat.TwosComplement)]
		public int nTypeId
		{
			get
			{
				return _nTypeId;
			}
			set
			{
				_nTypeId = value;
			}
		}
		/// <summary>
		/// Unknown fields read from the wire are kept here.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
