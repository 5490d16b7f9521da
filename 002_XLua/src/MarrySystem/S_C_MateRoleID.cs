/*
 * Protobuf-net message contract pairing a required role id string (tag 1) with a required integer
 * state (tag 2).
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [ProtoContract(Name="S_C_MateRoleID"), Serializable]
    public class S_C_MateRoleID : IExtensible
    {
        /// <summary>
        /// Null on a new instance until assigned or read from tag 1.
        /// </summary>
        private string _strMateRoleID;
        private int _nMarryState;
        private IExtension extensionObject;
        public S_C_MateRoleID()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="strMateRoleID", DataFormat=DataFormat.Default)]
        public string strMateRoleID
        {
            get
            {
                return this._strMateRoleID;
            }
            set
            {
                this._strMateRoleID = value;
            }
        }

        /// <summary>
        /// Plain varint: a state of 0 to 127 takes one byte after the tag, while a negative state
        /// takes ten; IsRequired keeps 0 on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nMarryState", DataFormat=DataFormat.TwosComplement)]
        public int nMarryState
        {
            get
            {
                return this._nMarryState;
            }
            set
            {
                this._nMarryState = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
