/*
 * Forms a protobuf-net message from a map identifier and an x/y coordinate pair: string field 1
 * and float fields 2 and 3. A static hotfix hook can take over the constructor, each getter and
 * setter, and the extension lookup. Without hooks, the properties are plain reads and writes of
 * the private fields. Coordinates are single-precision floats, so only about seven significant
 * digits survive a round trip.
 */
using System;
using ProtoBuf;

namespace RaisePigs
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "S_C_UpdatePigPos")]
    public class S_C_UpdatePigPos : global::ProtoBuf.IExtensible
    {
        private string _sMapId;
        private float _x;
        private float _y;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sMapId;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sMapId;
        /// <summary>
        /// Float hooks: the getter delegate returns a float and the setter delegate takes the
        /// instance and a float, unlike the int and string hooks in the sibling messages.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate19 __Hotfix0_get_x;
        private static XLua.__XLua_Gen_Delegate2 __Hotfix0_set_x;
        private static XLua.__XLua_Gen_Delegate19 __Hotfix0_get_y;
        private static XLua.__XLua_Gen_Delegate2 __Hotfix0_set_y;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public S_C_UpdatePigPos()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }

        /// <summary>
        /// The Default format writes the string as UTF-8 bytes behind a length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sMapId
        {
            get
            {
                XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sMapId;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // Reads null until assigned when no hook is set.
                return this._sMapId;
            }
            set
            {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sMapId;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._sMapId = value;
            }
        }

        /// <summary>
        /// FixedSize encodes the float as four little-endian bytes after its tag. Each coordinate
        /// therefore costs five bytes whatever its value, so 0f and 1234.5f take the same space.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get
            {
                XLua.__XLua_Gen_Delegate19 hotfix = __Hotfix0_get_x;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // Reads 0f until assigned when no hook is set.
                return this._x;
            }
            set
            {
                XLua.__XLua_Gen_Delegate2 hotfix = __Hotfix0_set_x;
                if (hotfix != null)
                {
                    // The hook replaces the assignment, so _x stays at its previous value unless
                    // the hook changes it itself.
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._x = value;
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get
            {
                XLua.__XLua_Gen_Delegate19 hotfix = __Hotfix0_get_y;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._y;
            }
            set
            {
                XLua.__XLua_Gen_Delegate2 hotfix = __Hotfix0_set_y;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._y = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // Unknown fields from the wire are held here, created only when createIfMissing is
            // true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
