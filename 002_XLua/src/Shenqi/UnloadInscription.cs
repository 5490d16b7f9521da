/*
 * Protobuf-net message with two required integers, an equipment position and an inscription
 * position, each a plain property over its backing field.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="UnloadInscription")]
    [Hotfix]
    public class UnloadInscription : IExtensible
    {
        private int _nEquipPos;
        /// <summary>
        /// Field numbers 1 and 2 fix the wire layout, and IsRequired means a position of 0 is still
        /// written, so the receiver sees it explicitly.
        /// </summary>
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
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
