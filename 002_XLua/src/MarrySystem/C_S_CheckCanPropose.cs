/*
 * Protobuf-net message contract carrying one required role id string under tag 1.
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [ProtoContract(Name="C_S_CheckCanPropose"), Serializable]
    public class C_S_CheckCanPropose : IExtensible
    {
        /// <summary>
        /// Null on a new instance; when set, it is written as a length-prefixed UTF-8 string, so
        /// the encoded size grows with the id's byte length.
        /// </summary>
        private string _strRoleID;
        private IExtension extensionObject;
        public C_S_CheckCanPropose()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="strRoleID", DataFormat=DataFormat.Default)]
        public string strRoleID
        {
            get
            {
                return this._strRoleID;
            }
            set
            {
                this._strRoleID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
