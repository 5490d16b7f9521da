/*
 * Defines a protobuf-net message that wraps a repeated list of records, each holding a required
 * nID and nState pair. Field storage is the only behaviour. Each class keeps a lazily created
 * extension store that preserves fields it does not recognize.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
namespace djlb
{
    [Serializable, ProtoContract(Name=@"LevelStateInfo")]
    public class LevelStateInfo : IExtensible
    {
        /// <summary>
        /// Getter-only list that deserialization appends to in place, so an instance should be
        /// fresh before it is read into.
        /// </summary>
        private readonly System.Collections.Generic.List<OneLevelStateInfo> _vecStateInfo = new System.Collections.Generic.List<OneLevelStateInfo>();
        [ProtoMember(1, Name=@"vecStateInfo", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<OneLevelStateInfo> vecStateInfo
        {
            get { return _vecStateInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"OneLevelStateInfo")]
    public class OneLevelStateInfo : IExtensible
    {
        
        /// <summary>
        /// Required, so a 0 is still written; field numbers 1 and 2 must match the peer's schema.
        /// </summary>
        private int _nID;
        [ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID; }
            set { _nID = value; }
        }
        
        private int _nState;
        [ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
