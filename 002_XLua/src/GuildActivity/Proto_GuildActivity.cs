/*
 * Defines two protobuf-net message contracts: S_C_PanelInfo, with three int states and two string
 * ids under tags 1 to 5, and ItemNode, with three ints under tags 1 to 3. Each public property
 * wraps a private field and is bound to a fixed tag number. The tag, not the property name or
 * declaration order, identifies a field on the wire, so tags must match on both encoding and
 * decoding sides. Both classes keep an extension slot so unrecognized tags survive a decode and
 * re-encode.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;
using System.Runtime.CompilerServices;
namespace GuildActivity
{
    /// <summary>
    /// Hotfix marks the class for xLua's hotfix injection, so its members can be replaced by Lua
    /// functions at runtime. Serializable lets .NET serializers that require that attribute handle
    /// the type.
    /// </summary>
    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"S_C_PanelInfo")]
    [Serializable]
    public class S_C_PanelInfo : IExtensible
    {
        private int _nState;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0. TwosComplement
        /// encodes it as a plain varint, so a negative value takes ten bytes instead of the short
        /// zigzag form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private string _sMyDomainId;
        /// <summary>
        /// With the Default format a string is written as length-delimited UTF-8 under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sMyDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sMyDomainId
        {
            get { return _sMyDomainId; }
            set { _sMyDomainId = value; }
        }

        private string _sDeclareWarDomainId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sDeclareWarDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDeclareWarDomainId
        {
            get { return _sDeclareWarDomainId; }
            set { _sDeclareWarDomainId = value; }
        }

        private int _nSecretPlaceState;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nSecretPlaceState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSecretPlaceState
        {
            get { return _nSecretPlaceState; }
            set { _nSecretPlaceState = value; }
        }

        private int _nRaisePigsState;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nRaisePigsState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRaisePigsState
        {
            get { return _nRaisePigsState; }
            set { _nRaisePigsState = value; }
        }
        /// <summary>
        /// Holds fields whose tags this contract does not declare. It is filled while decoding and
        /// written back when encoding, and stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"ItemNode")]
    [Serializable]
    public class ItemNode : IExtensible
    {
        private int _nItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID; }
            set { _nItemID = value; }
        }

        private int _nCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get { return _nCount; }
            set { _nCount = value; }
        }

        private int _nBind;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nBind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBind
        {
            get { return _nBind; }
            set { _nBind = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
