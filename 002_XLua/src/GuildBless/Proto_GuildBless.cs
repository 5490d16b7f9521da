/*
 * Declares two protobuf-net contracts: Msg_S2C_GuildBlessInfo, with four int fields under tags 1
 * to 4, and Msg_C2S_GuildBless, with a single int under tag 1. Every field is a required
 * varint-encoded int, so each encoded message carries all of its fields, zeros included. A decoder
 * that meets an undeclared tag stores it in the instance's extension object instead of dropping
 * it.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;
using System.Runtime.CompilerServices;
namespace GuildBless
{
    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_GuildBlessInfo")]
    [Serializable]
    public class Msg_S2C_GuildBlessInfo : IExtensible
    {
        private int _nType;
        /// <summary>
        /// Tags are unique only within one contract, so this tag 1 and the tag 1 in
        /// Msg_C2S_GuildBless do not conflict.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        private int _nGoldBlessTimes;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nGoldBlessTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGoldBlessTimes
        {
            get { return _nGoldBlessTimes; }
            set { _nGoldBlessTimes = value; }
        }

        private int _nDiamondBlessTimes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nDiamondBlessTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDiamondBlessTimes
        {
            get { return _nDiamondBlessTimes; }
            set { _nDiamondBlessTimes = value; }
        }

        /// <summary>
        /// As a varint, a small value such as 30 costs one byte after its key, while values from
        /// 128 up take two or more bytes.
        /// </summary>
        private int _nGoldBlessRemainTm;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nGoldBlessRemainTm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGoldBlessRemainTm
        {
            get { return _nGoldBlessRemainTm; }
            set { _nGoldBlessRemainTm = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_GuildBless")]
    [Serializable]
    public class Msg_C2S_GuildBless : IExtensible
    {
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        /// <summary>
        /// Created lazily for each message. Calling GetExtensionObject with createIfMissing false
        /// returns the current value, which may be null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
