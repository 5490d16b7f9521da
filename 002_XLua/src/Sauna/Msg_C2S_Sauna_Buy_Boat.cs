/*
 * Client-to-server protobuf-net message holding one required int, nBoatID. Each member checks its
 * own static XLua delegate first and lets that delegate take over when it is set; otherwise it
 * reads or writes _nBoatID.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_Sauna_Buy_Boat")]
    public class Msg_C2S_Sauna_Buy_Boat : global::ProtoBuf.IExtensible
    {
        private int _nBoatID;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBoatID;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBoatID;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_Sauna_Buy_Boat()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is required, so a value of 0 is still written. Plain varint encoding means a
        /// negative id would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nBoatID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBoatID
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nBoatID;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._nBoatID;
            }

            set
            {
                // With the setter hook set, the value goes only to the delegate, and _nBoatID
                // keeps its previous content.
                var gen_is_c_f = __Hotfix0_set_nBoatID;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._nBoatID = value;
            }
        }

        /// <summary>
        /// The extension store is created lazily, only when createIfMissing is true and none exists
        /// yet.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var gen_is_c_f = __Hotfix0_GetExtensionObject;
            if (gen_is_c_f != null)
            {
                return gen_is_c_f(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
