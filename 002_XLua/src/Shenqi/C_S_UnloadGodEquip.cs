/*
 * Protobuf-net message with two required integers, a box id and a hole position, each a plain
 * property over its backing field.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="C_S_UnloadGodEquip")]
    [Hotfix]
    public class C_S_UnloadGodEquip : IExtensible
    {
        private int _nBoxID;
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
        
        /// <summary>
        /// Keeps unrecognised wire fields, so a decode and re-encode round trip preserves them; it
        /// stays null until requested with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
