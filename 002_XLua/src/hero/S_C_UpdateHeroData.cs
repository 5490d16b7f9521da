/*
 * Protobuf-net message carrying hero data nodes, attribute nodes, a required long total and
 * influence nodes at tags 1 to 4. The three lists are built in the constructor and exposed
 * read-only, so decoding fills them in place, while the long is always written. It holds the same
 * kinds of data as S_C_SendHeroDataOnEnterGame but numbers them differently, so the bytes of one
 * type do not map onto the other's fields.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"S_C_UpdateHeroData")]
	[global::System.Serializable]
  public class S_C_UpdateHeroData : global::ProtoBuf.IExtensible {
		public S_C_UpdateHeroData() {
      // The order of construction has no effect on the wire format, since protobuf-net writes
      // fields by tag number.
      _data = new global::System.Collections.Generic.List<HeroDataNode>();
      _totalHeroAttr = new global::System.Collections.Generic.List<AttrNode>();
      _influenceData = new global::System.Collections.Generic.List<InfluenceDataNode>();
    }
		
		private readonly global::System.Collections.Generic.List<HeroDataNode> _data;
		[global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroDataNode> data {
			get {
				return _data;
			}
		}
		
		private readonly global::System.Collections.Generic.List<AttrNode> _totalHeroAttr;
		[global::ProtoBuf.ProtoMember(2, Name=@"totalHeroAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AttrNode> totalHeroAttr {
			get {
				return _totalHeroAttr;
			}
		}
		
		private long _nTotalHeroCE;
		/// <summary>
		/// Required long: written as a varint even when 0, so a receiver always gets an explicit
		/// total.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nTotalHeroCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nTotalHeroCE {
			get {
				return _nTotalHeroCE;
			}
			set {
				_nTotalHeroCE = value;
			}
		}
		
		private readonly global::System.Collections.Generic.List<InfluenceDataNode> _influenceData;
		[global::ProtoBuf.ProtoMember(4, Name=@"influenceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
