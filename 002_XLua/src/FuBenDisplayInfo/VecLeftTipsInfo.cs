/*
 * Pairs a required integer, nActivity, with a repeated list of sLeftTipsInfo entries in one
 * protobuf-net message that Lua can use through XLua. The message also keeps an extension object
 * so that undeclared fields can travel with it.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XLua;

namespace FuBenDisplayInfo
{
    [Serializable]
    [ProtoContract(Name = "VecLeftTipsInfo")]
    [Hotfix]
    [XLua.LuaCallCSharp]
    [ReflectionUse]
    public class VecLeftTipsInfo : IExtensible
    {
        private int _nActivity;
        /// <summary>
        /// This list is built once and exposed without a setter, so the serializer and callers add
        /// entries to this same list. It is empty rather than null when field 2 carries no entries.
        /// </summary>
        private readonly List<sLeftTipsInfo> _VecInfo = new List<sLeftTipsInfo>();
    
        [ProtoMember(1, IsRequired = true, Name = "nActivity", DataFormat = DataFormat.TwosComplement)]
        public int nActivity
        {
            get
            {
                return this._nActivity;
            }
            set
            {
                this._nActivity = value;
            }
        }
    
        [ProtoMember(2, Name = "VecInfo", DataFormat = DataFormat.Default)]
        public List<sLeftTipsInfo> VecInfo
        {
            get
            {
                return this._VecInfo;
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
