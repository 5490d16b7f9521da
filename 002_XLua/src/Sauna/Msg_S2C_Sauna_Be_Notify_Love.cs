/*
 * Server-to-client protobuf-net message with two required strings, strSrcRoleID and
 * strSrcRoleName. Each property has its own getter and setter XLua delegates, so a script can
 * override one accessor of one field without affecting the others. The constructor and the
 * extension lookup follow the same check-delegate-then-fallback pattern.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_Sauna_Be_Notify_Love")]
    public class Msg_S2C_Sauna_Be_Notify_Love : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Sent as field 1.
        /// </summary>
        private string _strSrcRoleID;

        /// <summary>
        /// Sent as field 2. It is independent of _strSrcRoleID; nothing ties the two values
        /// together.
        /// </summary>
        private string _strSrcRoleName;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strSrcRoleID;

        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strSrcRoleID;

        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strSrcRoleName;

        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strSrcRoleName;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Sauna_Be_Notify_Love()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Required, length-delimited string. The field number 1 must stay fixed for the peer to
        /// decode it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strSrcRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSrcRoleID
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_strSrcRoleID;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._strSrcRoleID;
            }

            set
            {
                // A set hook replaces the store, so _strSrcRoleID keeps its old value.
                var gen_is_c_f = __Hotfix0_set_strSrcRoleID;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._strSrcRoleID = value;
            }
        }

        /// <summary>
        /// Field 2 is also a required string. Field numbers, not property order, decide how
        /// protobuf-net matches data on decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strSrcRoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSrcRoleName
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_strSrcRoleName;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._strSrcRoleName;
            }

            set
            {
                // Same override rule as the other setter: a non-null delegate receives the value,
                // and the backing field is skipped.
                var gen_is_c_f = __Hotfix0_set_strSrcRoleName;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._strSrcRoleName = value;
            }
        }

        /// <summary>
        /// Unknown fields from the peer are kept in extensionObject, which is created lazily by the
        /// library when createIfMissing is true.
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
