/*
 * Carries a required place id and a required line-change flag as a protobuf-net message. The
 * constructor, both property accessors and GetExtensionObject defer to static XLua hotfix
 * delegates when they are non-null. The bool property has its own delegate pair, separate from the
 * integer ones.
 */
using Plugin;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace Plugin
{
    [Serializable, ProtoContract(Name="Msg_C2S_Hook_Change_Info")]
    public class Msg_C2S_Hook_Change_Info : IExtensible
    {
        /// <summary>
        /// Zero until set; because the field is required, a place id of 0 is still sent.
        /// </summary>
        private int _nPlaceID;
        private bool _bChangeLine;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPlaceID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPlaceID;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bChangeLine;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bChangeLine;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_Hook_Change_Info()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nPlaceID")]
        public int nPlaceID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nPlaceID;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nPlaceID;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nPlaceID;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nPlaceID = value;
                }
            }
        }

        /// <summary>
        /// A bool is encoded as a varint 0 or 1 under key byte 0x10, so true adds the two bytes 10
        /// 01.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, IsRequired=true, Name="bChangeLine")]
        public bool bChangeLine
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_bChangeLine;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                // Defaults to false on a fresh instance when no getter hotfix is set.
                return this._bChangeLine;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_bChangeLine;
                if (delegate2 != null)
                {
                    // A setter hotfix replaces the store completely, and _bChangeLine keeps its
                    // prior value.
                    delegate2(this, value);
                }
                else
                {
                    this._bChangeLine = value;
                }
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 != null)
            {
                return delegate2(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
