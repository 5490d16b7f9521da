/*
 * Defines a protobuf-net message that carries an item ID and a count, both encoded as plain
 * varints under field numbers 1 and 2.
 */
using System;
using System.Xml.Serialization;
using System.IO.Compression;
using ProtoBuf;

namespace Plugin
{
        /** 
     * < 道具信息结构体
     */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "sHookItemInfo")]
    public class sHookItemInfo : global::ProtoBuf.IExtensible
    {
        public sHookItemInfo() { }
        
        private int _nItemID;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is zero, and TwosComplement
        /// uses a plain varint, so a negative ID takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID; }
            set { _nItemID = value; }
        }
        private int _nCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get { return _nCount; }
            set { _nCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
