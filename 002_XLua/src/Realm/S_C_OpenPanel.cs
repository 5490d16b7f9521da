/*
 * Carries panel state as a protobuf-net message: five required ints, an optional nested
 * clickResult, then two more required ints. The field numbers run 1, 3, 4, 5, 6, 7, 8, 9 with 2
 * unused, so peers must agree on these numbers rather than on declaration order. Every member
 * consults its own static hotfix delegate before doing its default work, and a set hook takes over
 * completely. Without hooks, the nested message is held by reference, so changes made to the
 * assigned clickResult object show up when this message is read or serialized.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Realm
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "S_C_OpenPanel")]
    public class S_C_OpenPanel : global::ProtoBuf.IExtensible
    {
        private int _curPracticeValue;
        private int _curPracticeState;
        private int _nBigRealm;
        private int _nSmallRealm;
        private int _nSmallRealmLevel;
        /// <summary>
        /// The only reference-typed field here; it stays null until assigned, and null leaves field
        /// 7 off the wire.
        /// </summary>
        private clickResult _clickButtonReult;
        private int _ischallenge;
        private int _zhenyuanNum;
        private IExtension extensionObject;
        /// <summary>
        /// Each property has its own getter and setter hook, so hooking one field leaves the other
        /// fields on their default bodies.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_curPracticeValue;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_curPracticeValue;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_curPracticeState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_curPracticeState;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBigRealm;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBigRealm;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSmallRealm;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSmallRealm;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSmallRealmLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSmallRealmLevel;
        /// <summary>
        /// This getter hook returns a clickResult, whereas the int fields use the int-returning
        /// delegate shape.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1974 __Hotfix0_get_clickButtonReult;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_clickButtonReult;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_ischallenge;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_ischallenge;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_zhenyuanNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_zhenyuanNum;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public S_C_OpenPanel()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }

        /// <summary>
        /// Like every int here, written as a plain varint: small positive values take one or two
        /// bytes, but any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"curPracticeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curPracticeValue
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_curPracticeValue;
                if (hotfix != null)
                {
                    // The hooked result is returned as is, so a hook decides what curPracticeValue
                    // serializes as.
                    return hotfix.Invoke(this);
                }
                
                return this._curPracticeValue;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_curPracticeValue;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Assigned without checks; any int, including negatives, is accepted.
                this._curPracticeValue = value;
            }
        }

        /// <summary>
        /// Tag 3 follows tag 1 with no field 2. Renumbering either field would make messages
        /// unreadable by peers that still use the current numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"curPracticeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curPracticeState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_curPracticeState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._curPracticeState;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_curPracticeState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._curPracticeState = value;
            }
        }

        /// <summary>
        /// Fields 4 to 6 together hold nBigRealm, nSmallRealm and nSmallRealmLevel as independent
        /// ints; nothing here ties their values to each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nBigRealm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBigRealm
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nBigRealm;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nBigRealm;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nBigRealm;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Stored as given, with no relation enforced against nSmallRealm or
                // nSmallRealmLevel.
                this._nBigRealm = value;
            }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nSmallRealm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSmallRealm
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nSmallRealm;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nSmallRealm;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nSmallRealm;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._nSmallRealm = value;
            }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nSmallRealmLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSmallRealmLevel
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nSmallRealmLevel;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._nSmallRealmLevel;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nSmallRealmLevel;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._nSmallRealmLevel = value;
            }
        }

        /// <summary>
        /// With IsRequired false and DefaultValue(null), protobuf-net skips the member when it is
        /// null. A non-null clickResult is written as an embedded length-prefixed message
        /// containing its two flags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"clickButtonReult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public clickResult clickButtonReult
        {
            get
            {
                XLua.__XLua_Gen_Delegate1974 hotfix = __Hotfix0_get_clickButtonReult;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // No object is created on demand, so callers must check for null before reading
                // bSuccess or bContinue from the result.
                return this._clickButtonReult;
            }
            set
            {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_clickButtonReult;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Stores the reference itself, so later edits to the passed object are seen here
                // and in serialization.
                this._clickButtonReult = value;
            }
        }

        /// <summary>
        /// Declared as an int, not a bool, so any value round-trips unchanged; 0, 1 and 2 are all
        /// kept distinct.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ischallenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ischallenge
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_ischallenge;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._ischallenge;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_ischallenge;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                this._ischallenge = value;
            }
        }

        /// <summary>
        /// Field 9 is required like the others, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"zhenyuanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zhenyuanNum
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_zhenyuanNum;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return this._zhenyuanNum;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_zhenyuanNum;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Stored as given, with no range check.
                this._zhenyuanNum = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // Unknown fields read from the wire are kept in extensionObject, which is created only
            // when createIfMissing is true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
