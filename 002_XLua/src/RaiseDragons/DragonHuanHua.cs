/*
 * Declares protobuf-net contracts built around a per-dragon nHuanHuaState value. C_S_HuanHua
 * carries only a required dragon id. DragonHuanHuaState pairs a dragon id with its state, and both
 * of those fields are required and always written. S_C_HuanHuaResult holds a repeated list of
 * those pairs under tag 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaiseDragons
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"C_S_HuanHua")]
    public partial class C_S_HuanHua : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encodes to the same bytes as C_S_ReqUpGrade for the same id, because only tag 1 is
        /// present.
        /// </summary>
        private int _nDragonId;

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
          get { return _nDragonId; }
          set { _nDragonId = value; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"DragonHuanHuaState")]
    public partial class DragonHuanHuaState : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are required, so zero values are still written rather than omitted.
        /// </summary>
        private int _nDragonId;
        private int _nHuanHuaState;

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nDragonId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDragonId
        {
          get { return _nDragonId; }
          set { _nDragonId = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nHuanHuaState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nHuanHuaState
        {
          get { return _nHuanHuaState; }
          set { _nHuanHuaState = value; }
        }
    
        /// <summary>
        /// Keeps unknown fields so that they are written back out when this object is serialised
        /// again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoBuf.ProtoContract(Name = @"S_C_HuanHuaResult")]
    public partial class S_C_HuanHuaResult : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created up front, so drogon never returns null. Reading appends
        /// to it, and an empty list encodes as an empty message.
        /// </summary>
        private readonly List<DragonHuanHuaState> _drogon = new List<DragonHuanHuaState>();

        [ProtoBuf.ProtoMember(1, Name = @"drogon", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<DragonHuanHuaState> drogon
        {
            get { return _drogon; }
        }
    
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
