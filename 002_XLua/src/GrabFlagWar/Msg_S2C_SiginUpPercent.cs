/*
 * Declares Msg_S2C_SiginUpPercent, a protobuf-net contract carrying a single required string at
 * tag 1. Its constructor, accessors and GetExtensionObject each forward to a static XLua delegate
 * when one is set.
 */
namespace GrabFlagWar
{
    using System;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="Msg_S2C_SiginUpPercent")]
    public class Msg_S2C_SiginUpPercent : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null, since the constructor does not assign it, so a fresh message has no strInfo
        /// until it is set or decoded.
        /// </summary>
        private string _strInfo;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strInfo;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strInfo;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_S2C_SiginUpPercent()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// The Default format writes the string as length-prefixed UTF-8 bytes under tag 1.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="strInfo", DataFormat=ProtoBuf.DataFormat.Default)]
        public string strInfo
        {
            get
            {
                XLua.__XLua_Gen_Delegate25 delegate2 = __Hotfix0_get_strInfo;
                if (delegate2 == null)
                {
                    return this._strInfo;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate5 delegate2 = __Hotfix0_set_strInfo;
                if (delegate2 == null)
                {
                    this._strInfo = value;
                }
                else
                {
                    // The hook receives the new string, and this setter leaves _strInfo as it was.
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Fields from input that this contract does not declare are kept per message in
        /// extensionObject.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }
}
