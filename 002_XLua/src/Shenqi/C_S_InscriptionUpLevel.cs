/*
 * Protobuf-net message with two required integers, an equipment position and an inscription
 * position, exposed as plain properties over backing fields.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="C_S_InscriptionUpLevel")]
    [Hotfix]
    public class C_S_InscriptionUpLevel : IExtensible
    {
        private int _nEquipPos;
        [ProtoMember(1, IsRequired=true, Name="nEquipPos", DataFormat=DataFormat.TwosComplement)]
        public int nEquipPos
        {
            get { return this._nEquipPos; }
            set { this._nEquipPos = value; }
        }
        private int _nInscriptionPos;
        [ProtoMember(2, IsRequired=true, Name="nInscriptionPos", DataFormat=DataFormat.TwosComplement)]
        public int nInscriptionPos
        {
            get { return this._nInscriptionPos; }
            set { this._nInscriptionPos = value; }
        }
        
        /// <summary>
        /// Holds fields read from the wire that match no known tag, so they are written back out;
        /// GetExtensionObject creates it lazily, and only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
