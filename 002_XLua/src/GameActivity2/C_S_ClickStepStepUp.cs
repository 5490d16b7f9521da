/*
 * Carries a single required integer, nTimes, as a protobuf message named C_S_ClickStepStepUp, and
 * keeps any unknown fields in an extension object so they survive re-serialization.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "C_S_ClickStepStepUp")]
	[Serializable]
	public class C_S_ClickStepStepUp : IExtensible
	{
		private int _nTimes;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "nTimes", DataFormat = DataFormat.TwosComplement)]
		public int nTimes
		{
			get
			{
				return _nTimes;
			}
			set
			{
				_nTimes = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
