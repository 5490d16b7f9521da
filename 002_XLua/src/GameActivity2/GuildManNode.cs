/*
 * Protobuf-net contract for one entry with an id, finishNum and totalNum counters, a state, a
 * description, a link and a list of ItemNode awards. The six scalar members are required fields,
 * so they are written even at their default value; awards is an optional repeated field.
 */
using System;
using System.Collections.Generic;
using CommonSpace;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "GuildManNode")]
	public class GuildManNode : IExtensible
	{
		/// <summary>
		/// Created once and never replaced; the deserializer appends items through the getter, so
		/// an absent field 4 leaves it empty rather than null.
		/// </summary>
		private readonly List<ItemNode> _awards = new List<ItemNode>();

		[ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
		public int id { get; set; }

		[ProtoMember(2, IsRequired = true, Name = "finishNum", DataFormat = DataFormat.TwosComplement)]
		public int finishNum { get; set; }

		[ProtoMember(3, IsRequired = true, Name = "totalNum", DataFormat = DataFormat.TwosComplement)]
		public int totalNum { get; set; }

		[ProtoMember(4, Name = "awards", DataFormat = DataFormat.Default)]
		public List<ItemNode> awards
		{
			get
			{
				return this._awards;
			}
		}

		[ProtoMember(5, IsRequired = true, Name = "state", DataFormat = DataFormat.TwosComplement)]
		public int state { get; set; }

		[ProtoMember(6, IsRequired = true, Name = "desc", DataFormat = DataFormat.Default)]
		public string desc { get; set; }

		[ProtoMember(7, IsRequired = true, Name = "link", DataFormat = DataFormat.TwosComplement)]
		public int link { get; set; }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private IExtension extensionObject;
	}
}
