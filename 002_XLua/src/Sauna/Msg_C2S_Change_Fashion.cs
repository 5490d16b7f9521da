/*
 * Client-to-server protobuf-net message with a single required int field, id. The constructor,
 * both accessors and the extension lookup each defer to their own static XLua delegate when it is
 * set, and otherwise use the private field.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_Change_Fashion")]
    public class Msg_C2S_Change_Fashion : global::ProtoBuf.IExtensible
    {
        private int _id;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_Change_Fashion()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is required, so even an id of 0 is written. It is encoded as a plain varint,
        /// where any negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_id;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._id;
            }

            set
            {
                // A set hook receives the value and skips the store to _id entirely.
                var gen_is_c_f = __Hotfix0_set_id;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._id = value;
            }
        }

        /// <summary>
        /// Unknown decoded fields are kept in extensionObject, which the library creates only when
        /// createIfMissing is true.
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
