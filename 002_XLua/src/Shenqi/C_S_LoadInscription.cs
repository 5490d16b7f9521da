/*
 * Protobuf-net message with three required integers: an equipment position, an inscription
 * position and an inscription item id, each stored in a backing field behind a plain property.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="C_S_LoadInscription")]
    [Hotfix]
    public class C_S_LoadInscription : IExtensible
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
        private int _nInscriptionItemId;
        /// <summary>
        /// TwosComplement writes a plain varint: 1 takes one byte, 200 takes two, and any negative
        /// value is sign-extended to ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="nInscriptionItemId", DataFormat=DataFormat.TwosComplement)]
        public int nInscriptionItemId
        {
            get { return this._nInscriptionItemId; }
            set { this._nInscriptionItemId = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
