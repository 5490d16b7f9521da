/*
 * Protobuf-net message reporting an official position id, a long value tied to it, and a list of
 * influence nodes. The two scalars are required and always written; the list is created in the
 * constructor, has no setter, and is written only when it holds entries. It uses the same field
 * names as S_C_SendHeroDataOnEnterGame but numbers them 1 to 3.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"S_C_UpOfficialPositionResult")]
	[global::System.Serializable]
  public class S_C_UpOfficialPositionResult : global::ProtoBuf.IExtensible {
		public S_C_UpOfficialPositionResult() {
      _influenceData = new global::System.Collections.Generic.List<InfluenceDataNode>();
    }
		
		private int _nOfficialPositionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nOfficialPositionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOfficialPositionId {
			get {
				return _nOfficialPositionId;
			}
			set {
				_nOfficialPositionId = value;
			}
		}
		
		private long _nOfficialPositionCE;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nOfficialPositionCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nOfficialPositionCE {
			get {
				return _nOfficialPositionCE;
			}
			set {
				_nOfficialPositionCE = value;
			}
		}
		
		private readonly global::System.Collections.Generic.List<InfluenceDataNode> _influenceData;
		/// <summary>
		/// Each element node is encoded as a length-prefixed submessage under tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"influenceData", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
