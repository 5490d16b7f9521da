/*
 * Carries one optional integer, nIndex, as a protobuf-net message that Lua can also reach through
 * XLua. The nullable backing field records whether a value was ever set, and the getter hides that
 * by reading an unset field as 0. nIndexSpecified, ShouldSerializenIndex and ResetnIndex expose
 * that presence, so that only a value that was set is written.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;

namespace FuBenDisplayInfo
{
    
    [Serializable]
    [ProtoContract(Name = "HelpInfo")]
    [Hotfix]
    [XLua.LuaCallCSharp]
    [ReflectionUse]
    public class HelpInfo : IExtensible
    {
        private int? _nIndex;
        [ProtoMember(1, IsRequired = false, Name = "nIndex", DataFormat = DataFormat.TwosComplement)]
        public int nIndex
        {
            get
            {
                int? nIndex = this._nIndex;
                if (nIndex != null)
                {
                    return nIndex.GetValueOrDefault();
                }
                return 0;
            }
            set
            {
                this._nIndex = new int?(value);
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nIndexSpecified
        {
            get
            {
                return this._nIndex != null;
            }
            set
            {
                // This acts only when the requested state differs from the current one. Turning it
                // on from unset stores the getter's 0, so setting nIndexSpecified = true on a
                // fresh object leaves nIndex at 0 but now marked present.
                if (value == (this._nIndex == null))
                {
                    this._nIndex = (value ? new int?(this.nIndex) : null);
                }
            }
        }
        private bool ShouldSerializenIndex()
        {
            return this.nIndexSpecified;
        }

        private void ResetnIndex()
        {
            this.nIndexSpecified = false;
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
