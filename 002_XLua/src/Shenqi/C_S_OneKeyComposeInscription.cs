/*
 * Protobuf-net message holding a single required integer, an inscription type, behind a plain
 * property.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="C_S_OneKeyComposeInscription")]
    [Hotfix]
    public class C_S_OneKeyComposeInscription : IExtensible
    {
        private int _nInscriptionType;
        /// <summary>
        /// The field travels under tag 2; because IsRequired is set, a type of 0 is still written
        /// rather than omitted.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nInscriptionType", DataFormat=DataFormat.TwosComplement)]
        public int nInscriptionType
        {
            get { return this._nInscriptionType; }
            set { this._nInscriptionType = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
