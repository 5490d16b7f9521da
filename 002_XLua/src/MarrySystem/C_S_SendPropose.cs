/*
 * Defines the protobuf-net message C_S_SendPropose, a client-to-server request that wraps a single
 * required ProposeInfo. Its setter and getter do no copying or validation, so the caller's
 * instance is sent as is.
 */
using System;
using ProtoBuf;
using XLua;

namespace MarrySystem
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "C_S_SendPropose")]
    public class C_S_SendPropose : IExtensible
    {
        public C_S_SendPropose() { }

        private MarrySystem.ProposeInfo _SendInfo;

        /// <summary>
        /// The default data format for a class type means ProposeInfo is written as a nested
        /// length-delimited sub-message under tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "SendInfo", DataFormat = DataFormat.Default)]
        public MarrySystem.ProposeInfo SendInfo
        {
            get
            {
                return _SendInfo;
            }

            set
            {
                _SendInfo = value;
            }
        }

        #region Net_Utils
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
