/*
 * Defines a protobuf-net message that wraps a repeated list of per-id records, each holding a
 * required nID, nState and nAwardNum integer. Field storage is the only behaviour. Each class
 * keeps an extension store, so unknown fields are kept through a read and re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
namespace dbcz
{
    [Serializable, ProtoContract(Name=@"sRechargeStateInfo")]
    public class sRechargeStateInfo : IExtensible
    {
        /// <summary>
        /// Getter-only list filled in place during deserialization, so deserializing into a reused
        /// instance appends to its items; an empty list writes nothing for field 1.
        /// </summary>
        private readonly System.Collections.Generic.List<OneRechargeStateInfo> _vecStateInfo = new System.Collections.Generic.List<OneRechargeStateInfo>();
        [ProtoMember(1, Name=@"vecStateInfo", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<OneRechargeStateInfo> vecStateInfo
        {
            get { return _vecStateInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"OneRechargeStateInfo")]
    public class OneRechargeStateInfo : IExtensible
    {
        
        /// <summary>
        /// All three ints are required varints and are written even when 0; a negative value costs
        /// ten bytes.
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
        
        private int _nAwardNum;
        [ProtoMember(3, IsRequired = true, Name=@"nAwardNum", DataFormat = DataFormat.TwosComplement)]
        public int nAwardNum
        {
            get { return _nAwardNum; }
            set { _nAwardNum = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
