/*
 * Protobuf record summarizing one group. It holds the group ID and type, the leader's ID, name,
 * level, icon, frame, sex and job, the member count, the m_hadApply value, the creation time, the
 * group level and the long m_gropupPower. The empty constructor leaves numbers at zero and
 * m_leaderName null.
 */
using ProtoBuf;

namespace InterMsg
{
	[ProtoContract]
	public class InterGroup
	{
		public InterGroup()
		{
		}

		[ProtoMember(1)]
		public int m_groupId;

		[ProtoMember(2)]
		public int m_groupType;

		[ProtoMember(3)]
		public long m_leaderid;

		[ProtoMember(4)]
		public string m_leaderName;

		[ProtoMember(5)]
		public int m_leaderLevel;

		[ProtoMember(6)]
		public int m_memberCount;

		[ProtoMember(7)]
		public int m_hadApply;

		[ProtoMember(8)]
		public uint createTime;

		[ProtoMember(9)]
		public int leaderIconID;

		[ProtoMember(10)]
		public int leaderFrameID;

		[ProtoMember(11)]
		public int leaderSex;

		[ProtoMember(12)]
		public int leaderJob;

		[ProtoMember(13)]
		public int m_groupLv;

		[ProtoMember(14)]
		public long m_gropupPower;
	}
}
