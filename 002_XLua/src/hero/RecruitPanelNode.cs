/*
 * Protobuf-net data node with four required integers at tags 1 to 4, all written even when 0. It
 * is the element type of S_C_RecruitPanel.list, where each entry is encoded as a length-prefixed
 * submessage.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"RecruitPanelNode")]
	[global::System.Serializable]
  public class RecruitPanelNode : global::ProtoBuf.IExtensible {
		public RecruitPanelNode() {
    }
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType {
			get {
				return _nType;
			}
			set {
				_nType = value;
			}
		}
		
		private int _nRemainCnt;
		/// <summary>
		/// Each int is an independent varint; nothing here ties nRemainCnt to nFreeCnt or checks
		/// their range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRemainCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainCnt {
			get {
				return _nRemainCnt;
			}
			set {
				_nRemainCnt = value;
			}
		}
		
		private int _nFreeCnt;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nFreeCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFreeCnt {
			get {
				return _nFreeCnt;
			}
			set {
				_nFreeCnt = value;
			}
		}
		
		private int _nTime;
		/// <summary>
		/// Stored as a 32-bit int, so any value sent here must fit in int range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTime {
			get {
				return _nTime;
			}
			set {
				_nTime = value;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
