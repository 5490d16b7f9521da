/*
 * Defines protobuf-net contracts whose root, WeekSignInfo, holds two required ints, a repeated
 * list of SignState items and a required nested RemedySignDiamond, so one deserialize call builds
 * the whole object graph. The child types are reached only through the root's tag 4 and tag 5
 * members. Each of the four types keeps unrecognised wire fields in its own extension object for
 * round trips.
 */
using System;
using System.Collections.Generic;
using XLua;
using ProtoBuf;

namespace WeekSignSpace
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekSignInfo")]
    [Hotfix]
    public partial class WeekSignInfo : IExtensible
    {
        private int _nChoiceWeek;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nChoiceWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChoiceWeek
        {
            get { return _nChoiceWeek; }
            set { _nChoiceWeek = value; }
        }
        /// <summary>
        /// No member uses tag 2, so tag numbers here must stay as declared to match the wire
        /// format; reusing 2 would collide with any sender still writing that tag.
        /// </summary>
        private int _nSignWeek;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nSignWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSignWeek
        {
            get { return _nSignWeek; }
            set { _nSignWeek = value; }
        }
        /// <summary>
        /// The list has no setter, so protobuf-net fills this instance in place, appending each
        /// tag-4 item in wire order.
        /// </summary>
        private readonly List<SignState> _vecWeekInfo = new List<SignState>();
        [global::ProtoBuf.ProtoMember(4, Name=@"vecWeekInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SignState> vecWeekInfo
        {
            get { return _vecWeekInfo; }
        }
        /// <summary>
        /// Starts as null until it is deserialized or assigned; callers read tabNeed.nNeedDiamond
        /// directly, so check it for null on objects built by hand.
        /// </summary>
        private RemedySignDiamond _tabNeed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"tabNeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RemedySignDiamond tabNeed
        {
            get { return _tabNeed; }
            set { _tabNeed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignState")]
    [Hotfix]
    public partial class SignState : IExtensible
    {
        /// <summary>
        /// Each entry is a pair of required ints written as TwosComplement varints, so negative
        /// values cost ten bytes on the wire.
        /// </summary>
        private int _nWeekIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nWeekIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeekIndex
        {
            get { return _nWeekIndex; }
            set { _nWeekIndex = value; }
        }
        private int _nState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemedySignDiamond")]
    [Hotfix]
    public partial class RemedySignDiamond : IExtensible
    {
        /// <summary>
        /// Holds a single required int, wrapped as its own message so it can be nested under tag 5
        /// of the root.
        /// </summary>
        private int _nNeedDiamond;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nNeedDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedDiamond
        {
            get { return _nNeedDiamond; }
            set { _nNeedDiamond = value; }
        }
        /// <summary>
        /// Lazily created store for any unknown fields read with this nested message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
