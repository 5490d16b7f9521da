/*
 * Carries two repeated int fields and one int level as a protobuf-net message. The lists are
 * readonly and created in the constructor before the constructor hook runs, and the serializer
 * adds decoded elements to them. Each accessor and the extension method first check their own
 * static hook delegate and use it in place of the C# body when it is non-null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace task
{
    [Serializable, ProtoContract(Name = @"Activitywindow")]
    public class Activitywindow : IExtensible
    {
        /// <summary>
        /// Never reassigned after construction; contents change in place through the getter.
        /// </summary>
        private readonly List<int> _windowparam;
        [ProtoMember(1, Name = @"windowparam", DataFormat = DataFormat.TwosComplement)]
        public List<int> windowparam
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 lua_delegate = __Hotfix0_get_windowparam;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _windowparam;
            }
        }
        private readonly List<int> _pointsum;
        [ProtoMember(2, Name = @"pointsum", DataFormat = DataFormat.TwosComplement)]
        public List<int> pointsum
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 lua_delegate = __Hotfix0_get_pointsum;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _pointsum;
            }
        }
        private int _level;
        /// <summary>
        /// DefaultValue(0) makes protobuf-net skip writing level when it is 0, and a missing field
        /// leaves it at 0 on read. An absent level and a level of 0 therefore look the same here,
        /// unlike the nullable pattern.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int level
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 lua_delegate = __Hotfix0_get_level;
                if (lua_delegate != null)
                {
                    return lua_delegate(this);
                }
                return _level;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 lua_delegate = __Hotfix0_set_level;
                if (lua_delegate != null)
                {
                    lua_delegate(this, value);
                    return;
                }
                // Stored directly; assigning 0 means the field is left off the wire on the next
                // write.
                _level = value;
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 lua_delegate = __Hotfix0_GetExtensionObject;
            if (lua_delegate != null)
            {
                return lua_delegate(this, createIfMissing);
            }
            // Keeps unknown fields, creating the holder only when createIfMissing is true and none
            // exists.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        public Activitywindow()
        {
            // Both lists exist before the hook below, so it never sees a null backing list.
            this._windowparam = new List<int>();
            this._pointsum = new List<int>();
            XLua.__XLua_Gen_Delegate0 lua_delegate = _c__Hotfix0_ctor;
            if (lua_delegate != null)
            {
                lua_delegate(this);
            }
        }

        #region Method Override hooks
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_windowparam;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_pointsum;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_level;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_level;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        #endregion Method Override hooks
    } // class Activitywindow
} // namespace task
