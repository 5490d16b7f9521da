/*
 * Pairs a repeated list of ItemNode entries from CommonSpace at tag 1 with a required integer
 * nState at tag 2, as a protobuf message named SuperTowerAwardInfo. The list is made at
 * construction and has no setter, so it is filled in place and is never null.
 */
using System;
using System.Collections.Generic;
using CommonSpace;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "SuperTowerAwardInfo")]
	[Serializable]
	public class SuperTowerAwardInfo : IExtensible
	{
		private readonly List<ItemNode> _awardList = new List<ItemNode>();

		private int _nState;

		private IExtension extensionObject;

		[ProtoMember(1, Name = "awardList", DataFormat = DataFormat.Default)]
		public List<ItemNode> awardList
		{
			get
			{
				return _awardList;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				return _nState;
			}
			set
			{
				_nState = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
