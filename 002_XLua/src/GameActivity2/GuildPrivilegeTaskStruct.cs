/*
 * Pairs a task id (tag 1) with an nSchedule value (tag 2) as a protobuf-net message.
 * Cross_GetAllGuildPrivilegeTaskSchedule carries a list of these.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="GuildPrivilegeTaskStruct")]
    [Serializable]
    public class GuildPrivilegeTaskStruct : IExtensible
    {
        private int _nTaskId;
        private int _nSchedule;
        private IExtension extensionObject;

        /// <summary>
        /// Both ints are required and use TwosComplement. A zero nSchedule is still written, and a
        /// negative one encodes as a ten-byte varint.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nSchedule", DataFormat=DataFormat.TwosComplement)]
        public int nSchedule
        {
            get
            {
                return this._nSchedule;
            }
            set
            {
                this._nSchedule = value;
            }
        }

        [ProtoMember(1, IsRequired=true, Name="nTaskId", DataFormat=DataFormat.TwosComplement)]
        public int nTaskId
        {
            get
            {
                return this._nTaskId;
            }
            set
            {
                this._nTaskId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
