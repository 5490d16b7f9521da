/*
 * Declares protobuf-net contracts for a red point list: RedPointMsg carries a repeated list of
 * RedPointInfo entries, each pairing a window id with a count. Both ints are required, so every
 * entry is written with both tags even when they are zero. Unknown fields are kept in each
 * object's extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace RedPoint
{
    [Serializable, ProtoContract(Name = @"RedPointMsg")]
    public class RedPointMsg : IExtensible
    {
        public RedPointMsg()
        {

        }
        /// <summary>
        /// Created once and exposed without a setter, so the list is never null and an empty
        /// message simply has no entries.
        /// </summary>
        private readonly List<RedPointInfo> _pointlist = new List<RedPointInfo>();

        [ProtoMember(1, Name = @"pointlist", DataFormat = DataFormat.Default)]
        public List<RedPointInfo> pointlist
        {
            get { return _pointlist; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [Serializable, ProtoContract(Name = @"RedPointInfo")]
    public class RedPointInfo : IExtensible
    {
        public RedPointInfo()
        {

        }
        /// <summary>
        /// Nothing here enforces unique window ids, so duplicate entries are kept as received.
        /// </summary>
        private int _windowid;

        [ProtoMember(1, IsRequired = true, Name = @"windowid", DataFormat = DataFormat.TwosComplement)]
        public int windowid
        {
            get { return _windowid; }
            set { _windowid = value; }
        }

        private int _redpointnum;

        [ProtoMember(2, IsRequired = true, Name = @"redpointnum", DataFormat = DataFormat.TwosComplement)]
        public int redpointnum
        {
            get { return _redpointnum; }
            set { _redpointnum = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
