/*
 * Carries a reply with one repeated field of award-info entries under tag 1. The list is created
 * with the object and has no setter, so decoding appends to it, and readers get an empty list
 * rather than null when no entries arrive.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_GetServerTreasureHuntAwardResult")]
	public class S_C_GetServerTreasureHuntAwardResult : IExtensible
	{
		private readonly List<SuperTowerAwardInfo> _TreasureHuntAward = new List<SuperTowerAwardInfo>();

		private IExtension extensionObject;

		[ProtoMember(1, Name = "TreasureHuntAward", DataFormat = DataFormat.Default)]
		public List<SuperTowerAwardInfo> TreasureHuntAward
		{
			get
			{
				return _TreasureHuntAward;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
