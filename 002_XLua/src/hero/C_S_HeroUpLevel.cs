/*
 * Protobuf-net message with the same shape as the other single-id hero messages: one required hero
 * id at tag 1, plus storage for unknown fields.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"C_S_HeroUpLevel")]
	[global::System.Serializable]
  public class C_S_HeroUpLevel : global::ProtoBuf.IExtensible {
		public C_S_HeroUpLevel() {
    }
		
		private int _nHeroId;
		/// <summary>
		/// TwosComplement means a plain varint, so a negative id encodes as ten bytes.
		/// </summary>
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
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
