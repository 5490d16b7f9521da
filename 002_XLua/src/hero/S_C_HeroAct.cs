/*
 * Protobuf-net message holding a list of hero ids at tag 1. The constructor creates the list and
 * the property has no setter, so deserialization appends into that instance and callers fill it
 * with Add.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"S_C_HeroAct")]
	[global::System.Serializable]
  public class S_C_HeroAct : global::ProtoBuf.IExtensible {
		public S_C_HeroAct() {
      _nHeroId = new global::System.Collections.Generic.List<int>();
    }
		
		private readonly global::System.Collections.Generic.List<int> _nHeroId;
		/// <summary>
		/// Not required: an empty list writes nothing, and each id is sent as its own tag-1 varint
		/// because packing is not enabled.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"nHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> nHeroId {
			get {
				return _nHeroId;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
