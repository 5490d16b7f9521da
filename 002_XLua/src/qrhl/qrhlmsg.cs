/*
 * Declares three protobuf-net messages: a container whose only field is a repeated list of nested
 * records, the nested record pairing an id with a state, and a separate record holding one day
 * count. The container writes each list element as a length-delimited sub-message under field 1.
 * Each type keeps unknown fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace qrhl
{
    [ProtoContract(Name = @"SevenStateInfo")]
    [Serializable]
    public class SevenStateInfo : IExtensible
    {
        /// <summary>
        /// The list is readonly and created in the constructor, so callers add entries instead of
        /// replacing it. An empty list writes nothing for field 1, so it reads back as empty, never
        /// as null.
        /// </summary>
        private readonly List<OneStateInfo> _vecStateInfo;

        [ProtoMember(1, Name = @"vecStateInfo", DataFormat = DataFormat.Default)]
        public List<OneStateInfo> vecStateInfo
        {
            get { return _vecStateInfo; }
        }

        private IExtension extensionObject;

        public SevenStateInfo()
        {
            _vecStateInfo = new List<OneStateInfo>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"OneStateInfo")]
    [Serializable]
    public class OneStateInfo : IExtensible
    {
        private int _nID;

        [ProtoMember(1, IsRequired = true, Name = @"nID", DataFormat = DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID; }
            set { _nID = value; }
        }

        private int _nState;

        [ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"TomorrowInfo")]
    [Serializable]
    public class TomorrowInfo : IExtensible
    {
        /// <summary>
        /// Required, so a day count of 0 is still written rather than omitted.
        /// </summary>
        private int _nDay;

        [ProtoMember(1, IsRequired = true, Name = @"nDay", DataFormat = DataFormat.TwosComplement)]
        public int nDay
        {
            get { return _nDay; }
            set { _nDay = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
