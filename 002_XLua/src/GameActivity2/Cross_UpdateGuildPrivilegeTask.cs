/*
 * Defines a message with a required guild name string and two required ints, nTaskId and nAddExp.
 * Properties are declared out of tag order, but each field is identified on the wire by its tag
 * number, not by where it sits in the class.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="Cross_UpdateGuildPrivilegeTask")]
    [Serializable]
    public class Cross_UpdateGuildPrivilegeTask : IExtensible
    {
        /// <summary>
        /// Starts null until it is assigned or read. As tag 1 with DataFormat.Default it is encoded
        /// as a length-prefixed string.
        /// </summary>
        private string _sGuildName;
        private int _nTaskId;
        private int _nAddExp;
        private IExtension extensionObject;

        /// <summary>
        /// Tag 3 is declared first here. Changing any tag number breaks the match with peers that
        /// use the current numbering.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="nAddExp", DataFormat=DataFormat.TwosComplement)]
        public int nAddExp
        {
            get
            {
                return this._nAddExp;
            }
            set
            {
                this._nAddExp = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nTaskId", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(1, IsRequired=true, Name="sGuildName", DataFormat=DataFormat.Default)]
        public string sGuildName
        {
            get
            {
                return this._sGuildName;
            }
            set
            {
                this._sGuildName = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
