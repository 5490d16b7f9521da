/*
 * Protobuf-net contract that pairs a repeated list of sWorldBossInfo entries with a required world
 * level. Each entry is written as a nested message under field 1.
 */
namespace WorldBoss
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_S2C_WorldBoss_Notify_WorldBossInfo")]
    public class Msg_S2C_WorldBoss_Notify_WorldBossInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is get-only and created up front, so it is never null. Protobuf-net adds
        /// decoded entries to it, and an empty list writes no field 1 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sWorldBossInfo> _WorldBossInfo = new global::System.Collections.Generic.List<sWorldBossInfo>();
        [global::ProtoBuf.ProtoMember(1, Name="WorldBossInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sWorldBossInfo> WorldBossInfo
        {
            get { return this._WorldBossInfo; }
        }

        private int _nWorldLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="nWorldLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWorldLevel
        {
            get { return this._nWorldLevel; }
            set { this._nWorldLevel = value; }
        }

        /// <summary>
        /// Lazily created holder where protobuf-net keeps fields this class does not map, so they
        /// survive a read and re-write. A call with createIfMissing false does not create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
