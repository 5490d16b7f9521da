/*
 * Protobuf-net message combining attribute nodes, a required long total, a required official
 * position id with its own long value, hero data nodes and influence nodes. Each list is created
 * in the constructor and exposed without a setter, so protobuf-net appends decoded items into
 * those instances, and repeated elements arriving in separate chunks end up in one list. The three
 * scalars are always written; the lists are written only when they hold entries.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"S_C_SendHeroDataOnEnterGame")]
	[global::System.Serializable]
  public class S_C_SendHeroDataOnEnterGame : global::ProtoBuf.IExtensible{
		public S_C_SendHeroDataOnEnterGame() {
      // All three lists must exist before deserialization, because the read-only properties give
      // protobuf-net nothing to assign a new list to.
      _totalHeroAttr = new global::System.Collections.Generic.List<AttrNode>();
      _actHeroList = new global::System.Collections.Generic.List<HeroDataNode>();
      _influenceData = new global::System.Collections.Generic.List<InfluenceDataNode>();
    }
		
		private readonly global::System.Collections.Generic.List<AttrNode> _totalHeroAttr;
		[global::ProtoBuf.ProtoMember(1, Name=@"totalHeroAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AttrNode> totalHeroAttr {
			get {
				return _totalHeroAttr;
			}
		}
		
		private long _nTotalHeroCE;
		/// <summary>
		/// A long with TwosComplement is a 64-bit varint, so values across the full long range
		/// encode without truncation.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nTotalHeroCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nTotalHeroCE {
			get {
				return _nTotalHeroCE;
			}
			set {
				_nTotalHeroCE = value;
			}
		}
		
		private int _nOfficialPositionId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nOfficialPositionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOfficialPositionId {
			get {
				return _nOfficialPositionId;
			}
			set {
				_nOfficialPositionId = value;
			}
		}
		
		private long _nOfficialPositionCE;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nOfficialPositionCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nOfficialPositionCE {
			get {
				return _nOfficialPositionCE;
			}
			set {
				_nOfficialPositionCE = value;
			}
		}
		
		private readonly global::System.Collections.Generic.List<HeroDataNode> _actHeroList;
		/// <summary>
		/// Decoding matches fields by these tag numbers, not by property order, so the numbers must
		/// agree with the peer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"actHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroDataNode> actHeroList {
			get {
				return _actHeroList;
			}
		}
		
		private readonly global::System.Collections.Generic.List<InfluenceDataNode> _influenceData;
		[global::ProtoBuf.ProtoMember(6, Name=@"influenceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<InfluenceDataNode> influenceData {
			get {
				return _influenceData;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
