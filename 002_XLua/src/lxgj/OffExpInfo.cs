/*
 * Defines a single protobuf-net message contract with eleven required integer fields numbered 1 to
 * 11, all varint-encoded. Each constructor, getter and setter first checks a static delegate field
 * of the class and forwards to it when it is non-null. Otherwise the member reads or writes one
 * plain int backing field. Because every field is required and non-nullable, each of the eleven
 * values is written on every serialization, including zeros, and an incoming message missing any
 * of them fails to deserialize.
 */
namespace lxgj
{
    /// <summary>离线经验副本信息</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OffExpInfo")]
    public class OffExpInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// There is one static hook slot per accessor, plus the constructor and the extension
        /// lookup. A non-null slot overrides that member for every instance.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTotalTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTotalTime;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nOneTimeExp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nOneTimeExp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nOneTimeState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nOneTimeState;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDVipLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDVipLevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTwoTimeExp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTwoTimeExp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTwoTimeState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTwoTimeState;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGoldNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGoldNum;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTVipLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTVipLevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nThreeTimeExp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nThreeTimeExp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nThreeTimeState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nThreeTimeState;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDiamondNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDiamondNum;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Field 1 is required and TwosComplement-encoded, so a negative value costs ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalTime
        {
            get
            {
                var hotfix = __Hotfix0_get_nTotalTime;
                if (hotfix != null) return hotfix(this);
                // A plain int backing means 0 cannot be told apart from "never set".
                return this._nTotalTime;
            }
            set
            {
                var hotfix = __Hotfix0_set_nTotalTime;
                if (hotfix != null) { hotfix(this, value); return; }
                this._nTotalTime = value;
            }
        }
        /// <summary>
        /// Fields 2 through 11 repeat this pattern exactly. Only the field number, the name and the
        /// hook slot change.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nOneTimeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOneTimeExp
        {
            get
            {
                var hotfix = __Hotfix0_get_nOneTimeExp;
                if (hotfix != null) return hotfix(this);
                return this._nOneTimeExp;
            }
            set
            {
                var hotfix = __Hotfix0_set_nOneTimeExp;
                if (hotfix != null) { hotfix(this, value); return; }
                // A set hook, when present, returns before this line, so the backing field keeps
                // its old value unless the hook writes it.
                this._nOneTimeExp = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nOneTimeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOneTimeState
        {
            get
            {
                var hotfix = __Hotfix0_get_nOneTimeState;
                if (hotfix != null) return hotfix(this);
                return this._nOneTimeState;
            }
            set
            {
                var hotfix = __Hotfix0_set_nOneTimeState;
                if (hotfix != null) { hotfix(this, value); return; }
                // No range check is done, so any int is stored and sent as given.
                this._nOneTimeState = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nDVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDVipLevel
        {
            get
            {
                var hotfix = __Hotfix0_get_nDVipLevel;
                if (hotfix != null) return hotfix(this);
                return this._nDVipLevel;
            }
            set
            {
                var hotfix = __Hotfix0_set_nDVipLevel;
                if (hotfix != null) { hotfix(this, value); return; }
                // Values are stored as given, and the number 4 in the attribute is what ties this
                // property to its wire field.
                this._nDVipLevel = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"nTwoTimeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTwoTimeExp
        {
            get
            {
                var hotfix = __Hotfix0_get_nTwoTimeExp;
                if (hotfix != null) return hotfix(this);
                return this._nTwoTimeExp;
            }
            set
            {
                var hotfix = __Hotfix0_set_nTwoTimeExp;
                if (hotfix != null) { hotfix(this, value); return; }
                this._nTwoTimeExp = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"nTwoTimeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTwoTimeState
        {
            get
            {
                var hotfix = __Hotfix0_get_nTwoTimeState;
                if (hotfix != null) return hotfix(this);
                return this._nTwoTimeState;
            }
            set
            {
                var hotfix = __Hotfix0_set_nTwoTimeState;
                if (hotfix != null) { hotfix(this, value); return; }
                // The property getter always returns this same field unless a hook overrides it.
                this._nTwoTimeState = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"nGoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGoldNum
        {
            get
            {
                var hotfix = __Hotfix0_get_nGoldNum;
                if (hotfix != null) return hotfix(this);
                return this._nGoldNum;
            }
            set
            {
                var hotfix = __Hotfix0_set_nGoldNum;
                if (hotfix != null) { hotfix(this, value); return; }
                // Like the other integer fields, this one takes any int with no clamping.
                this._nGoldNum = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"nTVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTVipLevel
        {
            get
            {
                var hotfix = __Hotfix0_get_nTVipLevel;
                if (hotfix != null) return hotfix(this);
                return this._nTVipLevel;
            }
            set
            {
                var hotfix = __Hotfix0_set_nTVipLevel;
                if (hotfix != null) { hotfix(this, value); return; }
                // The wire field number is 8. Renumbering any attribute would break compatibility
                // with peers that use the existing numbers.
                this._nTVipLevel = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"nThreeTimeExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nThreeTimeExp
        {
            get
            {
                var hotfix = __Hotfix0_get_nThreeTimeExp;
                if (hotfix != null) return hotfix(this);
                return this._nThreeTimeExp;
            }
            set
            {
                var hotfix = __Hotfix0_set_nThreeTimeExp;
                if (hotfix != null) { hotfix(this, value); return; }
                // The value is stored unchanged. Because the field is required, it is written even
                // when it is 0.
                this._nThreeTimeExp = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"nThreeTimeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nThreeTimeState
        {
            get
            {
                var hotfix = __Hotfix0_get_nThreeTimeState;
                if (hotfix != null) return hotfix(this);
                return this._nThreeTimeState;
            }
            set
            {
                var hotfix = __Hotfix0_set_nThreeTimeState;
                if (hotfix != null) { hotfix(this, value); return; }
                // Without a hook, this is a plain store with no side effects.
                this._nThreeTimeState = value;
            }
        }
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"nDiamondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDiamondNum
        {
            get
            {
                var hotfix = __Hotfix0_get_nDiamondNum;
                if (hotfix != null) return hotfix(this);
                return this._nDiamondNum;
            }
            set
            {
                var hotfix = __Hotfix0_set_nDiamondNum;
                if (hotfix != null) { hotfix(this, value); return; }
                // Field 11 is the last declared field. Any higher field number received goes to
                // the extension store instead.
                this._nDiamondNum = value;
            }
        }
        /// <summary>
        /// The backing fields have no initializers, so every value starts at 0 until it is assigned
        /// or deserialized.
        /// </summary>
        private int _nTotalTime;
        private int _nOneTimeExp;
        private int _nOneTimeState;
        private int _nDVipLevel;
        private int _nTwoTimeExp;
        private int _nTwoTimeState;
        private int _nGoldNum;
        private int _nTVipLevel;
        private int _nThreeTimeExp;
        private int _nThreeTimeState;
        private int _nDiamondNum;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            var hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null) return hotfix(this, createIfMissing);
            // The extension object is created only when createIfMissing is true. Otherwise the
            // stored reference, possibly null, is returned.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        public OffExpInfo()
        {
            // A constructor hook runs after the fields are zeroed and can set starting values.
            var hotfix = _c__Hotfix0_ctor;
            if (hotfix != null) hotfix(this);
        }
    }
    
}
