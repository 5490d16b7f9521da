/*
 * Request message with two required integers, an operation type and an id. Both are plain ints
 * with no presence tracking. Each is always written, even when it holds 0.
 */
using System;
using global::ProtoBuf;
using XLua;
using UnityEngine;

namespace alchemy
{
    [Serializable, ProtoContract(Name="C_S_ReqAlchemyOrLeach")]
    public class C_S_ReqAlchemyOrLeach : IExtensible
    {
        private int _OperateType;
        private int _id;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// With IsRequired=true, protobuf-net emits this field even when it is 0. Its meaning
        /// depends on values the code here does not define.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="OperateType", DataFormat=DataFormat.TwosComplement)]
        public int OperateType
        {
            get
            {
                return this._OperateType;
            }
            set
            {
                this._OperateType = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
