/*
 * Protobuf-net contract for one world boss entry, with three required int fields numbered 1 to 3
 * and a repeated string field 4. It is the element type of the list in
 * Msg_S2C_WorldBoss_Notify_WorldBossInfo. Its field numbers must therefore match whatever decodes
 * that message.
 */
namespace WorldBoss
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="sWorldBossInfo")]
    public class sWorldBossInfo : global::ProtoBuf.IExtensible
    {
        private int _nWorldBossID;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when the value is 0, so a reader
        /// always finds fields 1 to 3 present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="nWorldBossID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWorldBossID
        {
            get { return this._nWorldBossID; }
            set { this._nWorldBossID = value; }
        }

        private int _nReliveTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="nReliveTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nReliveTime
        {
            get { return this._nReliveTime; }
            set { this._nReliveTime = value; }
        }

        private int _nRemainHp;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="nRemainHp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainHp
        {
            get { return this._nRemainHp; }
            set { this._nRemainHp = value; }
        }

        /// <summary>
        /// Each string is written as its own field-4 entry, in list order. The list starts empty
        /// and is never replaced, so callers add to it rather than assign it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _sLastHighestDmgTeam = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name="sLastHighestDmgTeam", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> sLastHighestDmgTeam
        {
            get { return this._sLastHighestDmgTeam; }
        }

        /// <summary>
        /// Unmapped fields read from the wire are kept here and written back out when the object is
        /// serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
