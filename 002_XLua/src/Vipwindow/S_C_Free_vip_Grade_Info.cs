/*
 * Protobuf-net message with two optional ints, each kept in a nullable backing field so the class
 * can tell "never set" from "set to 0". The value property reads 0 when unset and marks the field
 * present when written. The matching Specified property exposes and toggles that presence. The
 * ShouldSerialize and Reset methods, named by protobuf-net's convention, report and clear presence
 * for the serializer. Every member first defers to a static XLua hotfix delegate when one is
 * assigned.
 */
namespace Vipwindow
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using XLua;

    [Serializable, ProtoContract(Name="S_C_Free_vip_Grade_Info")]
    public class S_C_Free_vip_Grade_Info : IExtensible
    {
        /// <summary>
        /// Null means field 1 is absent; a new instance starts unset.
        /// </summary>
        private int? _nIndex = null;
        private int? _nRemainTime = null;
        private ProtoBuf.IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nIndexSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nIndexSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenIndex;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnIndex;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRemainTime;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRemainTime;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nRemainTimeSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nRemainTimeSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenRemainTime;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnRemainTime;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_Free_vip_Grade_Info()
        {
            __XLua_Gen_Delegate0 action = _c__Hotfix0_ctor;
            if (action != null)
            {
                action(this);
                return;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 bridge = __Hotfix0_GetExtensionObject;
            if (bridge != null)
            {
                return bridge(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Optional, so it is written only when ShouldSerializenIndex returns true. A value that
        /// was never set, or was cleared, stays off the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="nIndex", DataFormat=DataFormat.TwosComplement)]
        public int nIndex
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nIndex;
                if (func != null)
                {
                    return func(this);
                }
                // An unset field reads as 0, exactly like an explicit 0; use nIndexSpecified to
                // tell the two apart.
                return (!this._nIndex.HasValue ? 0 : this._nIndex.Value);
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nIndex;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    // Any assignment, including 0, makes the field present. After nIndex = 0,
                    // nIndexSpecified is true and the 0 is sent.
                    this._nIndex = new int?(value);
                }
            }
        }

        /// <summary>
        /// Hidden from XmlSerializer and property grids, since it is presence bookkeeping rather
        /// than message data.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool nIndexSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 func = __Hotfix0_get_nIndexSpecified;
                if (func != null)
                {
                    return func(this);
                }
                return this._nIndex.HasValue;
            }
            set
            {
                __XLua_Gen_Delegate24 action = __Hotfix0_set_nIndexSpecified;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    bool flag = this._nIndex.HasValue;
                    // Changes happen only when presence flips, so setting true on a field that is
                    // already present keeps its value.
                    if (value != flag)
                    {
                        S_C_Free_vip_Grade_Info info1 = this;
                        // Turning presence on stores the current getter result; from unset that is
                        // 0, so nIndexSpecified = true yields a present 0. Turning presence off
                        // discards the value.
                        int? nullable3 = !value ? null : new int?(this.nIndex);
                        info1._nIndex = nullable3;
                    }
                }
            }
        }

        /// <summary>
        /// Protobuf-net looks up ShouldSerialize plus the member name, so renaming this method or
        /// the property breaks the link.
        /// </summary>
        private bool ShouldSerializenIndex()
        {
            __XLua_Gen_Delegate1 func = __Hotfix0_ShouldSerializenIndex;
            if (func != null)
            {
                return func(this);
            }
            return this.nIndexSpecified;
        }

        /// <summary>
        /// The matching Reset hook, also found by name. It clears presence through the Specified
        /// setter, after which the value reads as 0 again.
        /// </summary>
        private void ResetnIndex()
        {
            __XLua_Gen_Delegate0 action = __Hotfix0_ResetnIndex;
            if (action != null)
            {
                action(this);
                return;
            }
            this.nIndexSpecified = false;
        }

        /// <summary>
        /// Field 2 uses the same nullable presence scheme as nIndex.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="nRemainTime", DataFormat=DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nRemainTime;
                if (func != null)
                {
                    return func(this);
                }
                return (!this._nRemainTime.HasValue ? 0 : this._nRemainTime.Value);
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nRemainTime;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    this._nRemainTime = new int?(value);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nRemainTimeSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 func = __Hotfix0_get_nRemainTimeSpecified;
                if (func != null)
                {
                    return func(this);
                }
                return this._nRemainTime.HasValue;
            }
            set
            {
                __XLua_Gen_Delegate24 action = __Hotfix0_set_nRemainTimeSpecified;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    bool flag = this._nRemainTime.HasValue;
                    if (value != flag)
                    {
                        S_C_Free_vip_Grade_Info info1 = this;
                        // For example, after nRemainTime = 30, setting nRemainTimeSpecified =
                        // false nulls the field, so the getter returns 0. Setting it true again
                        // then stores 0, not 30.
                        int? nullable3 = !value ? null : new int?(this.nRemainTime);
                        info1._nRemainTime = nullable3;
                    }
                }
            }
        }

        /// <summary>
        /// Consulted by protobuf-net before writing field 2; it returns false for a new instance.
        /// </summary>
        private bool ShouldSerializenRemainTime()
        {
            __XLua_Gen_Delegate1 func = __Hotfix0_ShouldSerializenRemainTime;
            if (func != null)
            {
                return func(this);
            }
            return this.nRemainTimeSpecified;
        }

        private void ResetnRemainTime()
        {
            __XLua_Gen_Delegate0 action = __Hotfix0_ResetnRemainTime;
            if (action != null)
            {
                action(this);
                return;
            }
            this.nRemainTimeSpecified = false;
        }
    }
}
