/*
 * Declares protobuf-net contracts: one message holding a repeated list of DomainBelongNode
 * entries, one with a string id and eight int fields, and two small int-only messages with one and
 * two fields. Plain fields follow the same pattern throughout: a private backing field, a public
 * property with a fixed tag, and IsRequired so default values are still written. The list message
 * has no setter, so protobuf-net fills the instance's own list while decoding. That relies on the
 * constructor having created the list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;
using System.Runtime.CompilerServices;
namespace GuildDomainWar
{
    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"S_C_UpdateDomainBelong")]
    [Serializable]
    public class S_C_UpdateDomainBelong : IExtensible
    {
        /// <summary>
        /// Creating the list here means list is never null. This matters both for code that builds
        /// a message by adding entries and for protobuf-net, which appends decoded items into the
        /// existing collection rather than assigning a new one.
        /// </summary>
        public S_C_UpdateDomainBelong()
        {
            this._list = new List<DomainBelongNode>();
        }

        /// <summary>
        /// readonly keeps the reference set in the constructor from being replaced; callers change
        /// only its contents, for example with Add or Clear.
        /// </summary>
        private readonly List<DomainBelongNode> _list;
        /// <summary>
        /// Each element is written as its own length-delimited entry under tag 1, in list order. An
        /// empty list writes nothing, and decoding such a message yields an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DomainBelongNode> list
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"S_C_DomainAwardsPanel")]
    [Serializable]
    public class S_C_DomainAwardsPanel : IExtensible
    {
        private string _sDomainId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomainId
        {
            get { return _sDomainId; }
            set { _sDomainId = value; }
        }
        private int _nCaptureDays;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCaptureDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCaptureDays
        {
            get { return _nCaptureDays; }
            set { _nCaptureDays = value; }
        }

        private int _nCapTimes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nCapTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCapTimes
        {
            get { return _nCapTimes; }
            set { _nCapTimes = value; }
        }

        private int _nYesterdayCapTimes;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nYesterdayCapTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nYesterdayCapTimes
        {
            get { return _nYesterdayCapTimes; }
            set { _nYesterdayCapTimes = value; }
        }

        private int _nGuildMoneyAddMult;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nGuildMoneyAddMult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildMoneyAddMult
        {
            get { return _nGuildMoneyAddMult; }
            set { _nGuildMoneyAddMult = value; }
        }

        private int _nPersonAwardsAddMult;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nPersonAwardsAddMult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPersonAwardsAddMult
        {
            get { return _nPersonAwardsAddMult; }
            set { _nPersonAwardsAddMult = value; }
        }

        private int _nGuildMoneyState;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nGuildMoneyState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildMoneyState
        {
            get { return _nGuildMoneyState; }
            set { _nGuildMoneyState = value; }
        }

        private int _nPersonState;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"nPersonState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPersonState
        {
            get { return _nPersonState; }
            set { _nPersonState = value; }
        }

        /// <summary>
        /// Tag 9 is the highest in this contract. A field added later needs a new, unused tag, so
        /// that older decoders still read tags 1 to 9 and keep the new one in their extension
        /// object.
        /// </summary>
        private int _nDaily5Title;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"nDaily5Title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDaily5Title
        {
            get { return _nDaily5Title; }
            set { _nDaily5Title = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"C_S_GetDomainAwards")]
    [Serializable]
    public class C_S_GetDomainAwards : IExtensible
    {
        /// <summary>
        /// With IsRequired, even an nType of 0 is encoded, giving a two-byte body: key 0x08 ((1
        /// &lt;&lt; 3) | 0 for a varint) followed by value 0x00.
        /// </summary>
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Hotfix]
    [global::ProtoBuf.ProtoContract(Name = @"S_C_GetDomainAwardsSucc")]
    [Serializable]
    public class S_C_GetDomainAwardsSucc : IExtensible
    {
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        /// <summary>
        /// Under tag 2 the key byte is 0x10 ((2 &lt;&lt; 3) | 0), so nType 1 and nState 1 encode as
        /// 08 01 10 01.
        /// </summary>
        private int _nState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        /// <summary>
        /// Extension storage works as in the other contracts. It is not shared between instances,
        /// since each message owns its own field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
