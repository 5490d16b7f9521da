/*
 * Client-to-server protobuf-net message carrying one required string, strInviteRoleID. The
 * constructor, both accessors and the extension lookup each run their own static XLua delegate
 * instead of the default body whenever that delegate is non-null.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_Sauna_Agree_Love")]
    public class Msg_C2S_Sauna_Agree_Love : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only payload field. It is stored exactly as assigned, with no check on content or
        /// length.
        /// </summary>
        private string _strInviteRoleID;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strInviteRoleID;

        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strInviteRoleID;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_Sauna_Agree_Love()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is sent as a length-delimited UTF-8 string and is marked required on the
        /// contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strInviteRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strInviteRoleID
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_strInviteRoleID;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._strInviteRoleID;
            }

            set
            {
                // If the setter hook is set, it receives the value and _strInviteRoleID is left
                // untouched.
                var gen_is_c_f = __Hotfix0_set_strInviteRoleID;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._strInviteRoleID = value;
            }
        }

        /// <summary>
        /// Reached only through IExtensible. It keeps unknown decoded fields so that they are
        /// written out again on serialization.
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
