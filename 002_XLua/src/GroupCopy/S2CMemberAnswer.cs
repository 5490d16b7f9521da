/*
 * A server-to-client protobuf-net message carrying one required string field, strMemberRoleID,
 * tagged 1, plus a store for unrecognised fields.
 */
using System;
using ProtoBuf;
using XLua;

namespace GroupCopy
{
    [Serializable]
    [ProtoContract(Name = "S2CMemberAnswer")]
    public class S2CMemberAnswer : IExtensible
    {
        private string _strMemberRoleID;

        private IExtension extensionObject;

        /// <summary>
        /// The value is sent as length-prefixed UTF-8 text, so no numeric range applies to it.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "strMemberRoleID", DataFormat = DataFormat.Default)]
        public string strMemberRoleID
        {
            get
            {
                return this._strMemberRoleID;
            }
            set
            {
                this._strMemberRoleID = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
