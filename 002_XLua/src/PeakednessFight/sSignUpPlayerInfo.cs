/*
 * Describes one entry of a sign-up player list as a protobuf-net message with five required
 * fields: four integers and a string name. Each property getter returns the result of its static
 * XLua hotfix delegate when one is set, and otherwise its private backing field. Each setter
 * likewise hands the value to its delegate instead of storing it. Getter and setter delegates are
 * separate fields, so patching one side alone leaves the other reading or writing the backing
 * field directly. Instances start empty and protobuf-net populates them through the property
 * setters.
 */
using PeakednessFight;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace PeakednessFight
{
    [Serializable, ProtoContract(Name="sSignUpPlayerInfo")]
    public class sSignUpPlayerInfo : IExtensible
    {
        private int _nJob;
        /// <summary>
        /// Stays null until assigned, since the constructor sets no default name.
        /// </summary>
        private string _strName;
        private int _gender;
        private int _nHeadIcon;
        private int _nHeadBackground;
        private IExtension extensionObject;
        /// <summary>
        /// These delegate fields are static, so a hotfix installed here applies to every instance,
        /// not just one object.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nJob;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nJob;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_gender;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_gender;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHeadIcon;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHeadIcon;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHeadBackground;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHeadBackground;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public sSignUpPlayerInfo()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Tag 1 as a varint gives the key byte 0x08. With TwosComplement, a negative job value
        /// such as -1 costs ten bytes, while 300 takes two (0xAC 0x02).
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nJob")]
        public int nJob
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nJob;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nJob;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nJob;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nJob = value;
                }
            }
        }

        /// <summary>
        /// Tag 2 is length-delimited: key byte 0x12, then the UTF-8 byte count, then the bytes. A
        /// four-letter ASCII name therefore costs 1 + 1 + 4 = 6 bytes.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, IsRequired=true, Name="strName")]
        public string strName
        {
            get
            {
                XLua.__XLua_Gen_Delegate25 delegate2 = __Hotfix0_get_strName;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._strName;
            }
            set
            {
                XLua.__XLua_Gen_Delegate5 delegate2 = __Hotfix0_set_strName;
                if (delegate2 != null)
                {
                    // The string delegate receives the instance and the new value, and no copy is
                    // kept in _strName when it runs.
                    delegate2(this, value);
                }
                else
                {
                    this._strName = value;
                }
            }
        }

        /// <summary>
        /// Tag 3 uses key byte 0x18. Because the field is required, a gender of 0 is still emitted
        /// as 0x18 0x00.
        /// </summary>
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="gender")]
        public int gender
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_gender;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._gender;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_gender;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._gender = value;
                }
            }
        }

        [ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nHeadIcon")]
        public int nHeadIcon
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nHeadIcon;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nHeadIcon;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nHeadIcon;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nHeadIcon = value;
                }
            }
        }

        /// <summary>
        /// Tag 5 gives key byte 0x28, the highest of the five members.
        /// </summary>
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=true, Name="nHeadBackground")]
        public int nHeadBackground
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_nHeadBackground;
                if (delegate2 != null)
                {
                    return delegate2(this);
                }
                return this._nHeadBackground;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_nHeadBackground;
                if (delegate2 != null)
                {
                    delegate2(this, value);
                }
                else
                {
                    this._nHeadBackground = value;
                }
            }
        }

        /// <summary>
        /// Unknown tags met while decoding are kept through this extension object, unless a hotfix
        /// replaces this method.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 != null)
            {
                return delegate2(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
