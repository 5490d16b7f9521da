/*
 * Defines a protobuf-net message of two required 32-bit integers, with a slot for unknown fields.
 * Each accessor, the extension lookup and the constructor first check a private static XLua
 * delegate. When that delegate is non-null, the whole call goes to it and the built-in body is
 * skipped; with every delegate null, the class is a plain data holder.
 */
namespace genius
{
    /// <summary>
    /// 天赋点数据
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GeniusNode")]
    public class GeniusNode : global::ProtoBuf.IExtensible
    {
        private int _nBuffTypeID;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it is zero. TwosComplement is
        /// the plain varint form, so 300 takes two bytes (0xAC 0x02) and any negative value takes
        /// ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nBuffTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBuffTypeID
        {
            get
            {
                // The delegate is copied to a local so that a reassignment between the null test
                // and the call cannot invoke null.
                var hotfix = __Hotfix0_get_nBuffTypeID;
                if (hotfix != null) return hotfix(this);
                return _nBuffTypeID;
            }
            set
            {
                var hotfix = __Hotfix0_set_nBuffTypeID;
                if (hotfix != null) { hotfix(this, value); return; }
                _nBuffTypeID = value;
            }
        }
        private int _nLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            get
            {
                var hotfix = __Hotfix0_get_nLevel;
                if (hotfix != null) return hotfix(this);
                return _nLevel;
            }
            set
            {
                var hotfix = __Hotfix0_set_nLevel;
                if (hotfix != null) { hotfix(this, value); return; }
                _nLevel = value;
            }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            // The field is passed by ref so the helper can store a new extension holder in it on
            // first use.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #region Hotfix
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBuffTypeID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBuffTypeID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion

        public GeniusNode()
        {
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }

}
