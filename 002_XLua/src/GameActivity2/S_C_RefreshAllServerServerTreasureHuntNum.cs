/*
 * Carries one required int count under tag 1.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_RefreshAllServerServerTreasureHuntNum")]
	public class S_C_RefreshAllServerServerTreasureHuntNum : IExtensible
	{
		private int _nCount;

		private IExtension extensionObject;

		/// <summary>
		/// Because the field is required, it is written even when the value is zero. TwosComplement
		/// encodes it as a plain varint, so a negative count takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nCount", DataFormat = DataFormat.TwosComplement)]
		public int nCount
		{
			get
			{
				return _nCount;
			}
			set
			{
				_nCount = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
