/*
 * Protobuf-net message holding only a hero id; its wire bytes match the other single-id messages,
 * so the receiver must know which type it is decoding from context.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"C_S_HeroUpStar")]
	[global::System.Serializable]
  public class C_S_HeroUpStar : global::ProtoBuf.IExtensible {
		public C_S_HeroUpStar() {
    }
		
		private int _nHeroId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nHeroId {
			get {
				return _nHeroId;
			}
			set {
				_nHeroId = value;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields with tags this class does not declare, created on demand only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
