/*
 * Protobuf-net message carrying one repeated list of CommonSpace.ItemNode as field 1. With nothing
 * required, an empty payload yields an empty list. Unknown fields go to the extension object.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ReceiveCumReward")]
    public class S_C_ReceiveCumReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created up front, so decoding appends items to it and it is
        /// never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _cumItemList = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(1, Name=@"cumItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpace.ItemNode> cumItemList
        {
          get { return _cumItemList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
