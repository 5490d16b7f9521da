/*
 * Server-to-client protobuf-net message with one required total and three optional int values. The
 * optional values are backed by nullable ints, where null means absent. Each optional value pairs
 * with a Specified flag, plus ShouldSerialize and Reset methods that protobuf-net finds by name,
 * so an optional field is written only once it has been assigned or received. As in the other
 * messages, every member first checks its own static XLua delegate and lets it take over when set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Sauna
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_Sauna_Update_Exp_Info")]
    public class Msg_S2C_Sauna_Update_Exp_Info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain int, because the required total has no absent state: unset and 0 look the same.
        /// </summary>
        private int _nTotalExp;

        /// <summary>
        /// Null means the field was neither received nor assigned. Any value, including 0, marks
        /// the field present.
        /// </summary>
        private int? _nLoveExp;

        private int? _nBoatExp;

        private int? _nVipExp;

        private IExtension extensionObject;

        // Lua回调
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTotalExp;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTotalExp;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLoveExp;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLoveExp;

        /// <summary>
        /// Presence, ShouldSerialize and Reset each have their own delegate, separate from the
        /// value accessors, so presence logic can be overridden without touching the stored value.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nLoveExpSpecified;

        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nLoveExpSpecified;

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLoveExp;

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLoveExp;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBoatExp;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBoatExp;

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nBoatExpSpecified;

        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nBoatExpSpecified;

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenBoatExp;

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnBoatExp;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nVipExp;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nVipExp;

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nVipExpSpecified;

        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nVipExpSpecified;

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenVipExp;

        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnVipExp;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Sauna_Update_Exp_Info()
        {
            var gen_is_c_f = _c__Hotfix0_ctor;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
            }
        }

        /// <summary>
        /// Field 1 is required, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nTotalExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalExp
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nTotalExp;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._nTotalExp;
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nTotalExp;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._nTotalExp = value;
            }
        }

        /// <summary>
        /// Field 2 is optional and is written only when ShouldSerializenLoveExp returns true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nLoveExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLoveExp
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nLoveExp;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                // An absent value reads as 0, so a caller must check nLoveExpSpecified to tell a
                // missing value from a received 0.
                return this._nLoveExp ?? default(int);
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nLoveExp;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                // Any assignment, 0 included, makes the field present, so it will be serialized.
                this._nLoveExp = value;
            }
        }

        /// <summary>
        /// Hidden from XmlSerializer and from property grids. It mirrors whether _nLoveExp has a
        /// value and holds no state of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLoveExpSpecified
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nLoveExpSpecified;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._nLoveExp.HasValue;
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nLoveExpSpecified;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                // Acts only when the request changes presence. Example: with _nLoveExp null and
                // value true, !HasValue is true and matches, so the field takes nLoveExp (0) and
                // becomes present. With 5 and value false, !HasValue is false and matches, so the
                // field becomes null. With 5 and value true, nothing matches, so 5 is kept. The
                // read goes through the nLoveExp getter, so a getter hook decides what is stored.
                if (value == !this._nLoveExp.HasValue)
                    this._nLoveExp = value ? this.nLoveExp : (int?)null;
            }
        }

        /// <summary>
        /// protobuf-net calls this by name before writing field 2. It simply reports presence.
        /// </summary>
        private bool ShouldSerializenLoveExp()
        {
            var gen_is_c_f = __Hotfix0_ShouldSerializenLoveExp;
            if (gen_is_c_f != null)
            {
                return gen_is_c_f(this);
            }
            return nLoveExpSpecified;
        }

        /// <summary>
        /// Clears presence by assigning the Specified property, so that property's setter hook runs
        /// as well if it is set.
        /// </summary>
        private void ResetnLoveExp()
        {
            var gen_is_c_f = __Hotfix0_ResetnLoveExp;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
                return;
            }
            nLoveExpSpecified = false;
        }

        /// <summary>
        /// Field 3 follows the same optional rules as nLoveExp: it is written only while _nBoatExp
        /// has a value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nBoatExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBoatExp
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nBoatExp;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                // Returns 0 when absent; nBoatExpSpecified distinguishes absent from a received 0.
                return this._nBoatExp ?? default(int);
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nBoatExp;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._nBoatExp = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBoatExpSpecified
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nBoatExpSpecified;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._nBoatExp.HasValue;
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nBoatExpSpecified;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                // Same transition rule as nLoveExpSpecified. Turning presence on without a prior
                // value stores the getter's result, 0 by default, and turning it off discards the
                // value.
                if (value == !this._nBoatExp.HasValue)
                    this._nBoatExp = value ? this.nBoatExp : (int?)null;
            }
        }

        private bool ShouldSerializenBoatExp()
        {
            var gen_is_c_f = __Hotfix0_ShouldSerializenBoatExp;
            if (gen_is_c_f != null)
            {
                return gen_is_c_f(this);
            }
            // Looked up by name by protobuf-net to decide whether field 3 is emitted.
            return nBoatExpSpecified;
        }

        private void ResetnBoatExp()
        {
            var gen_is_c_f = __Hotfix0_ResetnBoatExp;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
                return;
            }
            // Goes through the Specified setter, so this leaves _nBoatExp null unless that setter
            // is hooked.
            nBoatExpSpecified = false;
        }

        /// <summary>
        /// Field 4, optional. It shares the nullable-backing and presence rules of the other two
        /// optional values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nVipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nVipExp
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nVipExp;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._nVipExp ?? default(int);
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nVipExp;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                this._nVipExp = value;
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nVipExpSpecified
        {
            get
            {
                var gen_is_c_f = __Hotfix0_get_nVipExpSpecified;
                if (gen_is_c_f != null)
                {
                    return gen_is_c_f(this);
                }
                return this._nVipExp.HasValue;
            }

            set
            {
                var gen_is_c_f = __Hotfix0_set_nVipExpSpecified;
                if (gen_is_c_f != null)
                {
                    gen_is_c_f(this, value);
                    return;
                }
                // The check compares the requested presence with the current one. Setting true on
                // a field that already has a value does nothing, so an existing value is never
                // overwritten with 0.
                if (value == !this._nVipExp.HasValue)
                    this._nVipExp = value ? this.nVipExp : (int?)null;
            }
        }

        private bool ShouldSerializenVipExp()
        {
            var gen_is_c_f = __Hotfix0_ShouldSerializenVipExp;
            if (gen_is_c_f != null)
            {
                return gen_is_c_f(this);
            }
            // protobuf-net skips field 4 when this returns false.
            return nVipExpSpecified;
        }

        private void ResetnVipExp()
        {
            var gen_is_c_f = __Hotfix0_ResetnVipExp;
            if (gen_is_c_f != null)
            {
                gen_is_c_f(this);
                return;
            }
            // Drops the value by clearing presence, which also resets the getter's result to 0.
            nVipExpSpecified = false;
        }

        /// <summary>
        /// Unknown fields received alongside these four are kept in the lazily created extension
        /// object.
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
