/*
 * Reports a result as a protobuf-net message with five required scalar fields and an optional
 * repeated list of sHookItemInfo pickups. Every getter returns its static XLua hotfix delegate's
 * result when that delegate is set, and otherwise the backing field. Every setter either hands the
 * value to its delegate or stores it. The pickup list is created once in the constructor, before
 * the constructor hotfix runs, and is exposed without a setter, so decoding and callers add to
 * that same list.
 */
using Plugin;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace Plugin
{
    [Serializable, ProtoContract(Name="Msg_S2C_Hook_Answer_Result")]
    public class Msg_S2C_Hook_Answer_Result : IExtensible
    {
        /// <summary>
        /// All scalar fields start at zero on construction, and the required ones are written even
        /// then.
        /// </summary>
        private int _nCostTime;
        /// <summary>
        /// The only floating-point member; its accessors use their own delegate types rather than
        /// the integer ones.
        /// </summary>
        private double _nAddExp;
        private int _nPlayerAddLevel;
        private readonly List<sHookItemInfo> _pickupList;
        private int _nVipRate;
        private int _nBuffRate;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCostTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCostTime;
        private static XLua.__XLua_Gen_Delegate1324 __Hotfix0_get_nAddExp;
        private static XLua.__XLua_Gen_Delegate1699 __Hotfix0_set_nAddExp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPlayerAddLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPlayerAddLevel;
        private static XLua.__XLua_Gen_Delegate1992 __Hotfix0_get_pickupList;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nVipRate;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nVipRate;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBuffRate;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBuffRate;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_Hook_Answer_Result()
        {
            // Allocated first so that neither the hotfix constructor nor protobuf-net's in-place
            // list filling meets a null list.
            this._pickupList = new List<sHookItemInfo>();
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Tag 1 has key byte 0x08. A cost time of 120 encodes as 08 78, while 200 becomes 08 C8 01
        /// because values above 127 need a second varint byte.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nCostTime")]
        public int nCostTime
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nCostTime;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nCostTime;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nCostTime;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nCostTime = value;
                }
            }
        }

        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nAddExp")]
        public double nAddExp
        {
            get
            {
                XLua.__XLua_Gen_Delegate1324 delegate2 = __Hotfix0_get_nAddExp;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nAddExp;
            }
            set
            {
                XLua.__XLua_Gen_Delegate1699 delegate2 = __Hotfix0_set_nAddExp;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nAddExp = value;
                }
            }
        }

        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nPlayerAddLevel")]
        public int nPlayerAddLevel
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nPlayerAddLevel;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nPlayerAddLevel;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nPlayerAddLevel;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nPlayerAddLevel = value;
                }
            }
        }

        /// <summary>
        /// Not required: with no pickups nothing is written for tag 4, and each pickup becomes its
        /// own length-delimited record under key byte 0x22.
        /// </summary>
        [ProtoMember(4, DataFormat=DataFormat.Default, Name="pickupList")]
        public List<sHookItemInfo> pickupList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1992 delegate2 = __Hotfix0_get_pickupList;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                // Returns the live list, so changes made through it alter this message directly.
                return this._pickupList;
            }
        }

        /// <summary>
        /// Tags 5 and 6 use key bytes 0x28 and 0x30, and both are written even when 0.
        /// </summary>
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nVipRate")]
        public int nVipRate
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nVipRate;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nVipRate;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nVipRate;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nVipRate = value;
                }
            }
        }

        [ProtoMember(6, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nBuffRate")]
        public int nBuffRate
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nBuffRate;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nBuffRate;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nBuffRate;
                if (delegate2 != null)
                {
                    // As with the other setters, a hotfix here leaves _nBuffRate unchanged.
                    delegate2(this, value);
                }
                else
                {
                    this._nBuffRate = value;
                }
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 != null)
            {
                return delegate2(this, createIfMissing);
            }
            // Null comes back if no extension was ever created and createIfMissing is false.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
