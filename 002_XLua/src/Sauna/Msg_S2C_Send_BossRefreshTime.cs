/*
 * Server-to-client protobuf-net message carrying one required int, bossRefreshTime. The
 * constructor, accessors and extension lookup each let their static XLua delegate replace the
 * default behaviour whenever that delegate is non-null.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_Send_BossRefreshTime")]
    public class Msg_S2C_Send_BossRefreshTime : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only payload value. Nothing in the class constrains its range or sign.
        /// </summary>
        private int _bossRefreshTime;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bossRefreshTime;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bossRefreshTime;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Send_BossRefreshTime()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is required, so a 0 is still written. It uses plain varint encoding, where
        /// negative values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"bossRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossRefreshTime
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_bossRefreshTime;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._bossRefreshTime;
            }

            set
            {
                // With the setter hook set, the value is handed to the delegate and
                // _bossRefreshTime is not changed.
                var gen_is_c_f = __Hotfix0_set_bossRefreshTime;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._bossRefreshTime = value;
            }
        }

        /// <summary>
        /// Accessed through IExtensible by protobuf-net; the extension store for unknown fields is
        /// created only on request.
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
