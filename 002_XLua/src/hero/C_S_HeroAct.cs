/*
 * Protobuf-net message carrying one hero id; it has no logic beyond storing the value for
 * serialization and keeping any unrecognized wire fields.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"C_S_HeroAct")]
	[global::System.Serializable]
  public class C_S_HeroAct : global::ProtoBuf.IExtensible {
		public C_S_HeroAct() {
    }
		
		private int _nHeroId;
		/// <summary>
		/// Tag 1 is the wire identity; IsRequired makes the value get written even when it is 0.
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
