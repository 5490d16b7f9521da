/*
 * Defines a protobuf-net message carrying an integer flag as field 1 and a string as field 2, both
 * always written. As elsewhere, every accessor, the extension lookup and the constructor defer
 * entirely to a private static XLua delegate when one is non-null.
 */
namespace guildpack
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_AgreeOrRejectJoinGuild")]
    public class C_S_AgreeOrRejectJoinGuild : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 0 -- 拒绝
        /// 1 -- 同意
        /// </summary>
        private int _nFlag;

        /// <summary>
        /// Nothing checks the flag: the setter stores any int, and a value other than 0 or 1 is
        /// serialized as is; a negative one takes ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get
            {
                var hotfix = __Hotfix0_get_nFlag;
                if (hotfix != null) return hotfix(this);
                return _nFlag;
            }
            set
            {
                var hotfix = __Hotfix0_set_nFlag;
                if (hotfix != null) { hotfix(this, value); return; }
                _nFlag = value;
            }
        }
        /// <summary>
        /// guild名字
        /// </summary>
        private string _sGuildName;

        /// <summary>
        /// DataFormat.Default for a string means length-prefixed UTF-8, so a three-character ASCII
        /// name costs one length byte plus three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get
            {
                // A get hotfix may return a string other than _sGuildName; callers then see the
                // delegate's result, not the stored field.
                var hotfix = __Hotfix0_get_sGuildName;
                if (hotfix != null) return hotfix(this);
                return _sGuildName;
            }
            set
            {
                var hotfix = __Hotfix0_set_sGuildName;
                if (hotfix != null) { hotfix(this, value); return; }
                _sGuildName = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        /// <summary>
        /// The string accessors use different delegate types from the int ones because the value
        /// type differs; each delegate matches the shape of the accessor it replaces.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlag;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlag;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sGuildName;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public C_S_AgreeOrRejectJoinGuild()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }

}
