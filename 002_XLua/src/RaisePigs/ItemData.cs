/*
 * Forms a protobuf-net message from three required ints: item ID, count and bind value, numbered 1
 * to 3. Each is written as a plain varint. Every accessor, the constructor and the extension
 * lookup first check a static hotfix delegate of the matching shape. A non-null hook replaces the
 * default body entirely; a null one falls back to reading or writing the private backing field.
 * Because a hooked setter returns early, a backing field changes only when its setter hook is
 * absent.
 */
using System;
using ProtoBuf;

namespace RaisePigs
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ItemData")]
    public class ItemData : global::ProtoBuf.IExtensible
    {
        private int _nItemID;
        private int _nCount;
        private int _nBind;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// Getter hooks take the instance and return an int; setter hooks take the instance and the
        /// new int, so a hook's signature must match the property type it replaces.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCount;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCount;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBind;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBind;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public ItemData()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }

        /// <summary>
        /// TwosComplement writes a standard varint: 0 to 127 take one byte, 300 takes two, and a
        /// negative such as -1 is sign-extended to ten bytes. ZigZag encoding reads these bytes
        /// differently, so changing the format breaks exchange with peers using this one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get
            {
                // Copying the static into a local means the null check and the call use the same
                // delegate even if the static field is reassigned between them.
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nItemID;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nItemID;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nItemID;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Stored as given; no range check is made on the ID.
                this._nItemID = value;
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nCount;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nCount;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nCount;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._nCount = value;
            }
        }

        /// <summary>
        /// IsRequired makes protobuf-net write nBind even when it is 0, so every serialized
        /// ItemData carries all three fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nBind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBind
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nBind;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nBind;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nBind;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._nBind = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // Unknown fields read from the wire are kept here; with createIfMissing false the
            // result can be null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
