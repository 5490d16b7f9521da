/*
 * Message with a required remainTime int and a repeated list of GuildManNode entries, each of
 * which carries its own award list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "s_c_guildMan_base_data")]
	public class s_c_guildMan_base_data : IExtensible
	{
		private int _remainTime;

		/// <summary>
		/// Filled in place by the deserializer through the getter; an incoming message with no
		/// field 2 leaves it empty, never null.
		/// </summary>
		private readonly List<GuildManNode> _taskList = new List<GuildManNode>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "remainTime", DataFormat = DataFormat.TwosComplement)]
		public int remainTime
		{
			get
			{
				return this._remainTime;
			}
			set
			{
				this._remainTime = value;
			}
		}

		[ProtoMember(2, Name = "taskList", DataFormat = DataFormat.Default)]
		public List<GuildManNode> taskList
		{
			get
			{
				return this._taskList;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
