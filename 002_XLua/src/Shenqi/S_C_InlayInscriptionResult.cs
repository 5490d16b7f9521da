/*
 * Protobuf-net message carrying one InscriptionStruct under tag 1, encoded as a length-delimited
 * sub-message; unlike the list wrappers, this property has a setter and its field starts out null.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="S_C_InlayInscriptionResult")]
    [Hotfix]
    public class S_C_InlayInscriptionResult : IExtensible
    {
        private InscriptionStruct _data;
        [ProtoMember(1, IsRequired=true, Name="data", DataFormat=DataFormat.Default)]
        public InscriptionStruct data
        {
            get { return this._data; }
            set { this._data = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
