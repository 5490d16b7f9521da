/*
 * Client-to-server protobuf-net message carrying one required string, strTargetRoleID. The
 * constructor, accessors and extension lookup each hand control to their static XLua delegate when
 * it is non-null, and otherwise fall back to the private field and the library's extension helper.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_Sauna_Notify_Love")]
    public class Msg_C2S_Sauna_Notify_Love : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Sole payload field. It is kept exactly as assigned, and nothing here validates its
        /// content.
        /// </summary>
        private string _strTargetRoleID;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strTargetRoleID;

        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strTargetRoleID;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_Sauna_Notify_Love()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is a required, length-delimited UTF-8 string on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strTargetRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTargetRoleID
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_strTargetRoleID;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._strTargetRoleID;
            }

            set
            {
                // When hooked, the setter only forwards the value, so _strTargetRoleID is not
                // updated unless the delegate itself arranges it.
                var gen_is_c_f = __Hotfix0_set_strTargetRoleID;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._strTargetRoleID = value;
            }
        }

        /// <summary>
        /// The explicit interface implementation keeps this off the class's public surface. Unknown
        /// decoded fields are stored here for re-encoding.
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
