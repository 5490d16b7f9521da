/*
 * Protobuf-net message carrying one required integer box id under tag 1, held in a backing field
 * behind a plain property; XLua's Hotfix attribute marks the class so its members can be patched
 * from Lua.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="C_S_UpLevelBox")]
    [Hotfix]
    public class C_S_UpLevelBox : IExtensible
    {
        private int _nBoxID;
        [ProtoMember(1, IsRequired=true, Name="nBoxID", DataFormat=DataFormat.TwosComplement)]
        public int nBoxID
        {
            get { return this._nBoxID; }
            set { this._nBoxID = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
