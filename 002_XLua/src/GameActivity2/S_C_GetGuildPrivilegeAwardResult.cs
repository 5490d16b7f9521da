/*
 * Defines a message with three required ints at tags 1 to 3: nTaskId, nType and nAwardState. It
 * repeats the two fields of C_S_GetGuildPrivilegeAward and adds a state value. The class attaches
 * no meaning to nAwardState, so any integer passes through unchanged.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="S_C_GetGuildPrivilegeAwardResult")]
    [Serializable]
    public class S_C_GetGuildPrivilegeAwardResult : IExtensible
    {
        private int _nTaskId;
        private int _nType;
        private int _nAwardState;
        private IExtension extensionObject;

        /// <summary>
        /// Tags 1 and 2 use the same numbers and formats as in C_S_GetGuildPrivilegeAward, so both
        /// types encode nTaskId and nType identically.
        /// </summary>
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

        [ProtoMember(2, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
        public int nType
        {
            get
            {
                return this._nType;
            }
            set
            {
                this._nType = value;
            }
        }

        /// <summary>
        /// Because it is required, a zero state is serialized rather than omitted.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="nAwardState", DataFormat=DataFormat.TwosComplement)]
        public int nAwardState
        {
            get
            {
                return this._nAwardState;
            }
            set
            {
                this._nAwardState = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
