/*
 * Protobuf-net message whose only content is a list of RecruitPanelNode entries at tag 1; the list
 * is created once in the constructor and filled in place, whether by deserialization or by
 * callers.
 */
namespace hero {
	[global::ProtoBuf.ProtoContract(Name=@"S_C_RecruitPanel")]
	[global::System.Serializable]
  public class S_C_RecruitPanel : global::ProtoBuf.IExtensible {
		public S_C_RecruitPanel() {
      _list = new global::System.Collections.Generic.List<RecruitPanelNode>();
    }
		
		private readonly global::System.Collections.Generic.List<RecruitPanelNode> _list;
		/// <summary>
		/// An empty list produces no bytes, so a decoded message with zero entries looks the same
		/// as one that was never filled.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RecruitPanelNode> list {
			get {
				return _list;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
