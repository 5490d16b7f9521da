/*
 * Wraps a list of NotifyGoodCount entries as one protobuf message, sent as repeated field 1.
 * Unknown tags are kept in the extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Text;
using global::ProtoBuf;

namespace GameActivity {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyGoodInfo")]
  public class NotifyGoodInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Readonly and created with the object, so goodList is never null; with no setter,
    /// protobuf-net adds entries to this existing list when reading.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NotifyGoodCount> _goodList = new global::System.Collections.Generic.List<NotifyGoodCount>();
    private IExtension extensionObject;
    public NotifyGoodInfo() {}

    [global::ProtoBuf.ProtoMember(1, Name=@"goodList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NotifyGoodCount> goodList {
      get { return _goodList; }
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
