/*
 * Message with one required int, nId, that protobuf-net writes as field 1 even when it is zero.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "C_S_SocialTalentFinishTask")]
	public class C_S_SocialTalentFinishTask : IExtensible
	{
		private int _nId;

		/// <summary>
		/// Keeps unrecognised wire fields so they are written back out.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get
			{
				return this._nId;
			}
			set
			{
				this._nId = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
