/*
 * Protobuf contract holding a game ID, a name, a job and a level. The constructor sets level to -1
 * instead of 0.
 */
using ProtoBuf;

namespace InterMsg
{
	[ProtoContract]
	public class InterCampMunber
	{
		public InterCampMunber()
		{
			this.level = -1;
		}

		[ProtoMember(1)]
		public int iGameID;

		[ProtoMember(2)]
		public string mName;

		[ProtoMember(3)]
		public int mjob;

		[ProtoMember(4)]
		public int level;
	}
}
