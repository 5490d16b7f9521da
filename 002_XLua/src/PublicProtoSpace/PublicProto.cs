/*
 * Declares two shared protobuf-net messages. OneInt wraps a single required int, and vecIntStr
 * carries two separate repeated fields, one of ints and one of strings, with nothing in the code
 * tying their lengths or positions together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.Compression;
using ProtoBuf;

namespace PublicProtoSpace
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "OneInt")]
    public class OneInt : global::ProtoBuf.IExtensible
    {
        public OneInt() { }
        
        private int _nID;
        /// <summary>
        /// Required, so protobuf-net writes field 1 even when nID is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID; }
            set { _nID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "vecIntStr")]
    public class vecIntStr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both lists are made here, so their getters never return null and a fresh instance
        /// serializes as an empty message.
        /// </summary>
        public vecIntStr() {            _vecIntParam = new List<int>();
            _vecStrParam = new List<string>();
                }
        
        private readonly List<int> _vecIntParam;
        /// <summary>
        /// Written as repeated varints with one tag per element, since the member does not ask for
        /// packed encoding, and a negative int takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = "vecIntParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> vecIntParam
        {
            get { return _vecIntParam; }
        }
    
        private readonly List<string> _vecStrParam;
        [global::ProtoBuf.ProtoMember(2, Name = "vecStrParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> vecStrParam
        {
            get { return _vecStrParam; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
