/*
 * Message with one required int, id, sent as field 1 with varint encoding even when its value is
 * zero.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "c_s_guildMan_get_award")]
	public class c_s_guildMan_get_award : IExtensible
	{
		private int _id;

		/// <summary>
		/// Retains wire fields this class does not define.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
