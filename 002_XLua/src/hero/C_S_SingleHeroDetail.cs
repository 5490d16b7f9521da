/*
 * Protobuf-net message holding one required hero id at tag 1; there is no validation, so any int,
 * including 0 or a negative, is stored and sent as given.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"C_S_SingleHeroDetail")]
	[global::System.Serializable]
  public class C_S_SingleHeroDetail : global::ProtoBuf.IExtensible {
		public C_S_SingleHeroDetail() {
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
    /// Passing the field by ref lets protobuf-net allocate the extension and store it here on first
    /// use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
