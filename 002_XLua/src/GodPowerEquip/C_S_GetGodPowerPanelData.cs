/*
 * Defines the client-to-server request for god power panel data, carrying one system id under tag
 * 1. The reply type in this namespace carries a field of the same name under tag 2.
 */
namespace GodPowerEquip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_GetGodPowerPanelData")]
    public class C_S_GetGodPowerPanelData : global::ProtoBuf.IExtensible
    {
        private int _nSystemId = default(int);
        /// <summary>
        /// Required, so a zero id is still sent instead of being left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSystemId
        {
            get { return _nSystemId; }
            set { _nSystemId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Unknown incoming fields are kept in extensionObject, which is created only when a caller
        /// asks for it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
