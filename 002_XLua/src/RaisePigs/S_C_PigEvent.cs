/*
 * Carries an int type code and a string as two required fields of a protobuf message, with unknown
 * fields kept in the extension object.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="S_C_PigEvent")]
    [Serializable]
    public class S_C_PigEvent : IExtensible
    {
        private int _nType;
        private string _sDesc;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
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
        /// The default format writes the string as length-delimited UTF-8 under key 12, so "ab"
        /// becomes 12 02 61 62.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="sDesc", DataFormat=DataFormat.Default)]
        public string sDesc
        {
            get
            {
                return this._sDesc;
            }
            set
            {
                this._sDesc = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
