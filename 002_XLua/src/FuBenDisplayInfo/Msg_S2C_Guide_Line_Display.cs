/*
 * Holds one required boolean, bDisplay, as a protobuf-net message exposed to Lua through XLua.
 * Because the field is required, it has no nullable backing field or Specified switch, so false is
 * both the default and a real value that is written.
 */
using ProtoBuf;
using System;
using XLua;

namespace FuBenDisplayInfo
{
    [Serializable]
    [ProtoContract(Name = "Msg_S2C_Guide_Line_Display")]
    [Hotfix]
    [XLua.LuaCallCSharp]
    [ReflectionUse]
    public class Msg_S2C_Guide_Line_Display : IExtensible
    {

        private bool _bDisplay;
        [ProtoMember(1, IsRequired = true, Name = "bDisplay", DataFormat = DataFormat.Default)]
        public bool bDisplay
        {
            get
            {
                return this._bDisplay;
            }
            set
            {
                this._bDisplay = value;
            }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [BlackList]
        [DoNotGen]
        private IExtension extensionObject;
    }
}
