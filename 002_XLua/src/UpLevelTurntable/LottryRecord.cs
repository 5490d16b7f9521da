/*
 * Protobuf-net message pairing a required string with a required int item ID, and the element type
 * of the record lists in the turntable result and panel messages. Every accessor reads a static
 * XLua hotfix delegate into a local, calls it and returns if it is set, and otherwise falls back
 * to the plain backing field.
 */
namespace UpLevelTurntable
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="LottryRecord")]
    public class LottryRecord : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        private string _name;
        private int _nItemID;
        /// <summary>
        /// Static hotfix slots shared by all instances. A null slot means the default body runs; a
        /// non-null one replaces it completely.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_name;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_name;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nItemID;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nItemID;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public LottryRecord()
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
        /// Field 1, carried as length-delimited string data. IsRequired makes protobuf-net emit it
        /// on every write rather than treating it as optional.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
        public string name
        {
            get
            {
                __XLua_Gen_Delegate25 func = __Hotfix0_get_name;
                if (func != null)
                {
                    return func(this);
                }
                return this._name;
            }
            set
            {
                __XLua_Gen_Delegate5 action = __Hotfix0_set_name;
                if (action != null)
                {
                    // When a hotfix setter is installed, _name is not touched, so the default
                    // getter would not see this value.
                    action(this, value);
                }
                else
                {
                    this._name = value;
                }
            }
        }

        /// <summary>
        /// TwosComplement stores the int as a plain varint. For example, 300 takes two bytes, while
        /// any negative item ID takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nItemID", DataFormat=DataFormat.TwosComplement)]
        public int nItemID
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nItemID;
                if (func != null)
                {
                    return func(this);
                }
                return this._nItemID;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nItemID;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    this._nItemID = value;
                }
            }
        }
    }
}
