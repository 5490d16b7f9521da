/*
 * Protobuf-net message with three required integers (a box id, a hole position and an equipment
 * item id), each a plain property over its own backing field.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="C_S_LoadGodEquip")]
    [Hotfix]
    public class C_S_LoadGodEquip : IExtensible
    {
        private int _nBoxID;
        /// <summary>
        /// Tag numbers 1 to 3, not the property names, identify the fields on the wire, so
        /// renumbering breaks decoding by the other side while renaming does not.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nBoxID", DataFormat=DataFormat.TwosComplement)]
        public int nBoxID
        {
            get { return this._nBoxID; }
            set { this._nBoxID = value; }
        }
        private int _nHolePos;
        [ProtoMember(2, IsRequired=true, Name="nHolePos", DataFormat=DataFormat.TwosComplement)]
        public int nHolePos
        {
            get { return this._nHolePos; }
            set { this._nHolePos = value; }
        }
        private int _nEquipItemID;
        [ProtoMember(3, IsRequired=true, Name="nEquipItemID", DataFormat=DataFormat.TwosComplement)]
        public int nEquipItemID
        {
            get { return this._nEquipItemID; }
            set { this._nEquipItemID = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
