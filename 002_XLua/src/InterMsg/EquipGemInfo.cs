/*
 * A serializable record of one position ID, a long mAllce value and a list of gem item IDs. The
 * constructor creates the list, so it is never null after construction.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace InterMsg
{
	[Serializable]
	[ProtoContract]
	public class EquipGemInfo
	{
		public EquipGemInfo()
		{
			this.mGemItemIdList = new List<int>();
		}

		[ProtoMember(1)]
		public int mPosID;

		[ProtoMember(2)]
		public long mAllce;

		[ProtoMember(3)]
		public List<int> mGemItemIdList;
	}
}
