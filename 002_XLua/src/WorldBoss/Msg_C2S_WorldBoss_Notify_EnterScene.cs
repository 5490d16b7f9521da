/*
 * Protobuf-net message contract holding one world boss ID. The library reads and writes it through
 * the attributes, and GetExtensionObject gives it a place to keep fields it does not map.
 */
namespace WorldBoss
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_C2S_WorldBoss_Notify_EnterScene")]
    public class Msg_C2S_WorldBoss_Notify_EnterScene : global::ProtoBuf.IExtensible
    {
        private int _nWorldBossID;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative ID would take ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="nWorldBossID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWorldBossID
        {
            get { return this._nWorldBossID; }
            set { this._nWorldBossID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
