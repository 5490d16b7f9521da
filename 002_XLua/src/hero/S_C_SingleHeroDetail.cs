/*
 * Protobuf-net message holding a list of HeroDataNode entries at tag 1, created in the constructor
 * and filled in place; the list may hold any number of entries, including none.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"S_C_SingleHeroDetail")]
	[global::System.Serializable]
  public class S_C_SingleHeroDetail : global::ProtoBuf.IExtensible {
		public S_C_SingleHeroDetail() {
      _data = new global::System.Collections.Generic.List<HeroDataNode>();
    }
		
		private readonly global::System.Collections.Generic.List<HeroDataNode> _data;
		/// <summary>
		/// Deserializing into an existing instance appends to this list rather than replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroDataNode> data {
			get {
				return _data;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
