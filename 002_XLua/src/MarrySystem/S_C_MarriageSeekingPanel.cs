/*
 * Defines the protobuf-net message S_C_MarriageSeekingPanel, which the server sends as a list of
 * SeekingInfo entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace MarrySystem
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "S_C_MarriageSeekingPanel")]
    public class S_C_MarriageSeekingPanel : IExtensible
    {
        public S_C_MarriageSeekingPanel() { }

        /// <summary>
        /// The list is readonly and always non-null. Deserialization appends decoded items into
        /// this instance, and an empty list writes nothing, so a missing field and an empty field
        /// read back the same way.
        /// </summary>
        private readonly List<MarrySystem.SeekingInfo> _listInfo = new List<MarrySystem.SeekingInfo>();

        [ProtoMember(1, Name = "listInfo", DataFormat = DataFormat.Default)]
        public List<MarrySystem.SeekingInfo> listInfo
        {
            get { return _listInfo; }
        }

        #region Net_Utils
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
