/*
 * Carries a reply with two protobuf-net repeated fields: per-layer award entries under tag 1 and
 * award-state entries under tag 2. Both lists exist from construction and have no setters, so
 * decoding adds items to them instead of replacing them. Fields with tags this class does not
 * declare are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_GetLayerAwardResult")]
	public class S_C_GetLayerAwardResult : IExtensible
	{
		private readonly List<SuperTowerAwardInfo> _LayerAward = new List<SuperTowerAwardInfo>();

		private readonly List<SuperTowerAward> _awardState = new List<SuperTowerAward>();

		private IExtension extensionObject;

		[ProtoMember(1, Name = "LayerAward", DataFormat = DataFormat.Default)]
		public List<SuperTowerAwardInfo> LayerAward
		{
			get
			{
				return _LayerAward;
			}
		}

		[ProtoMember(2, Name = "awardState", DataFormat = DataFormat.Default)]
		public List<SuperTowerAward> awardState
		{
			get
			{
				return _awardState;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
