/*
 * Wraps a list of BossReliveInfo entries as a protobuf-net message whose field 1 is repeated.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BossStateDis
{
    [Serializable]
    [ProtoContract(Name = "MapBoss")]
    public class MapBoss : IExtensible
    {
        public MapBoss() { }

        /// <summary>
        /// Created once and never replaced, so listInfo is never null and deserialization adds into
        /// this same instance.
        /// </summary>
        private readonly List<BossReliveInfo> _listInfo = new List<BossReliveInfo>();

        [ProtoMember(1, Name = "listInfo", DataFormat = DataFormat.Default)]
        public List<BossReliveInfo> listInfo
        {
            get { return _listInfo; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
