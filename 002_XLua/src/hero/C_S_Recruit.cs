/*
 * Protobuf-net message carrying two required integers, a type and a count, at tags 1 and 2; both
 * are always written, so a zero count still appears on the wire.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"C_S_Recruit")]
	[global::System.Serializable]
  public class C_S_Recruit : global::ProtoBuf.IExtensible {
		public C_S_Recruit() {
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
		
		private int _nCount;
		/// <summary>
		/// Renumbering this tag or swapping it with nType would break decoding by any peer built on
		/// the current numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCount {
			get {
				return _nCount;
			}
			set {
				_nCount = value;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
