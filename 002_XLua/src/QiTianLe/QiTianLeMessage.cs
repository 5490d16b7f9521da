/*
 * Defines protobuf-net message contracts whose ProtoMember numbers fix their wire layout.
 * TaskDataNode, ProgressAwardsState and DayTaskState are nested inside the larger contracts,
 * either as repeated length-prefixed elements or as single sub-messages. Every constructor,
 * property accessor and GetExtensionObject first copies a private static XLua delegate into a
 * local. When that delegate is non-null the call goes to it: accessors return its result and skip
 * the backing field, while constructors run it after their own setup. The hooks are static, so one
 * hook serves all instances of a class, and because protobuf-net reads and writes through these
 * properties, a hook also changes what is encoded and decoded.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace QiTianLe
{
    /// <summary>
    /// Three required ints numbered 1 to 3. This type is the element of S_C_RecDailyData.list and
    /// S_C_MainPanelDisPlay.taskList, and the single value of S_C_UpdateMainPanelDisPlay.taskList,
    /// so renumbering a field here changes the bytes of all three.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "TaskDataNode")]
    public class TaskDataNode : IExtensible
    {
        /// <summary>
        /// Backing values used only when the matching hook is null. They start at 0, which is also
        /// what a read returns before anything is set or decoded.
        /// </summary>
        private int _nId;
        private int _nProgress;
        private int _nState;
        /// <summary>
        /// Holds protobuf-net's store for wire fields that this contract does not declare, so they
        /// survive a decode and re-encode. It stays null until GetExtensionObject is asked to
        /// create it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// One static hook slot per constructor, accessor and GetExtensionObject, shared by every
        /// TaskDataNode. From the calls below, the get hooks take the instance and return an int,
        /// and the set hooks take the instance and the new value.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nProgress;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nProgress;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The constructor hook runs in addition to construction, not instead of it: it receives an
        /// already built object whose fields are all 0.
        /// </summary>
        public TaskDataNode()
        {
            // Copying the static field into a local makes the null check and the call use the same
            // delegate, even if another thread replaces the field in between.
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1 as a plain varint. IsRequired makes protobuf-net write it even when it is 0.
        /// With TwosComplement, 5 goes out as key byte 0x08 then 0x05, while a negative value such
        /// as -1 takes ten bytes because no zigzag step is applied.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            // When a get hook is set, its result is returned and _nId is never read, so the value
            // protobuf-net encodes comes from the hook.
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nId;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nId;
            }
            // A set hook takes over the whole assignment and the early return skips the field
            // write. With a set hook but no get hook, assigning 7 leaves _nId at its old value,
            // and the getter keeps returning that old value.
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nId;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nId = value;
            }
        }

        /// <summary>
        /// Field 2, key byte 0x10. Decoding assigns through this setter, so a set hook sees every
        /// nProgress value read from the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nProgress", DataFormat = DataFormat.TwosComplement)]
        public int nProgress
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nProgress;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nProgress;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nProgress;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nProgress = value;
            }
        }

        /// <summary>
        /// Field 3, key byte 0x18, which is (3 &lt;&lt; 3) | 0 for a varint. A value of 300 follows
        /// it as the two bytes 0xAC 0x02.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nState;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nState = value;
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation, reachable only through the interface, and
        /// protobuf-net calls it to keep undeclared fields. Without a hook,
        /// Extensible.GetExtensionObject returns the existing store when there is one. When
        /// extensionObject is null it creates and stores a store if createIfMissing is true, and
        /// returns null if it is false.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // Passing the field by ref lets the helper store a newly created store on this
            // instance, so later calls get the same one back.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two required ints: nProgressId as field 1 and nState as field 2. It is the element type of
    /// both S_C_PublicData.proList and S_C_GetProgressAwardsSucc.proList.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "ProgressAwardsState")]
    public class ProgressAwardsState : IExtensible
    {
        private int _nProgressId;
        private int _nState;
        private IExtension extensionObject;
        /// <summary>
        /// These slots belong to this class alone. Even though the names match, a hook installed
        /// for nState here leaves TaskDataNode.nState and DayTaskState.nState untouched.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nProgressId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nProgressId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// With no hook, a new instance encodes as nProgressId 0 and nState 0, and both are written
        /// because both are required.
        /// </summary>
        public ProgressAwardsState()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1 as a varint, so an id of 1 encodes as 0x08 0x01.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nProgressId", DataFormat = DataFormat.TwosComplement)]
        public int nProgressId
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nProgressId;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nProgressId;
            }
            // Decoding assigns through this setter. Because of the early return after a hook, the
            // hook alone decides what happens to the incoming value.
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nProgressId;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nProgressId = value;
            }
        }

        /// <summary>
        /// Field 2 (key 0x10). Protobuf matches fields by number, not by the Name text, so renaming
        /// keeps the wire form while renumbering breaks compatibility with existing data.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nState;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nState = value;
            }
        }

        /// <summary>
        /// Works like the TaskDataNode version. A hook here replaces it entirely, including whether
        /// anything is created when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs nDay with nState as required fields 1 and 2. It is decoded as elements of
    /// S_C_PublicData.dayTaskState and as the single S_C_GetTaskAwardsSucc.dayTaskState.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "DayTaskState")]
    public class DayTaskState : IExtensible
    {
        private int _nDay;
        private int _nState;
        private IExtension extensionObject;
        /// <summary>
        /// Static slots shared by all DayTaskState instances. Both ints share one getter delegate
        /// type and one setter delegate type.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDay;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDay;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// No fields are allocated here, so the hook finds nDay and nState at 0.
        /// </summary>
        public DayTaskState()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1. A day of 7 is the two bytes 0x08 0x07, and a day of 0 is still written as 0x08
        /// 0x00 because the field is required.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nDay", DataFormat = DataFormat.TwosComplement)]
        public int nDay
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nDay;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nDay;
            }
            // Like the other setters, a hook replaces the store, and _nDay changes only on the
            // no-hook path.
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nDay;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nDay = value;
            }
        }

        /// <summary>
        /// Field 2, key 0x10, read and written through the same hook-or-field rule as nDay.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nState;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nState = value;
            }
        }

        /// <summary>
        /// Falls back to protobuf-net's lazy extension store when no hook is set.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Five required ints (fields 1, 2, 4, 5 and 6) plus three repeated fields (3, 7 and 8). Field
    /// numbers do not follow type grouping: proList sits at 3, between the ints.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_PublicData")]
    public class S_C_PublicData : IExtensible
    {
        private int _nCountdown;
        private int _nProgress;
        /// <summary>
        /// _proList, _nDayRedPoint and _dayTaskState are readonly and have no setters, so each
        /// instance keeps the lists it was built with. Decoding fills them by adding items rather
        /// than replacing them.
        /// </summary>
        private readonly List<ProgressAwardsState> _proList;
        private int _nOpenTime;
        private int _nEndTime;
        private int _nCurDay;
        private readonly List<int> _nDayRedPoint;
        private readonly List<DayTaskState> _dayTaskState;
        private IExtension extensionObject;
        /// <summary>
        /// The three list getter hooks return a list, so a hook decides which list both callers and
        /// protobuf-net see. There are no list setter hooks because those properties have no
        /// setters.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCountdown;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCountdown;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nProgress;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nProgress;
        private static XLua.__XLua_Gen_Delegate1985 __Hotfix0_get_proList;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nOpenTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nOpenTime;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nEndTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nEndTime;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCurDay;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCurDay;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_nDayRedPoint;
        private static XLua.__XLua_Gen_Delegate1986 __Hotfix0_get_dayTaskState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The lists are allocated before the constructor hook runs, so the hook and every later
        /// read find empty, non-null lists. Moving the allocations below the hook call would hand
        /// the hook nulls.
        /// </summary>
        public S_C_PublicData()
        {
            _proList = new List<ProgressAwardsState>();
            _nDayRedPoint = new List<int>();
            _dayTaskState = new List<DayTaskState>();
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x08. A countdown of 0 is still written as 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nCountdown", DataFormat = DataFormat.TwosComplement)]
        public int nCountdown
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nCountdown;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nCountdown;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nCountdown;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nCountdown = value;
            }
        }

        /// <summary>
        /// Field 2, key 0x10. It is separate from TaskDataNode.nProgress and has its own hook slot.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nProgress", DataFormat = DataFormat.TwosComplement)]
        public int nProgress
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nProgress;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nProgress;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nProgress;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nProgress = value;
            }
        }

        /// <summary>
        /// Field 3, repeated and not packed. Each ProgressAwardsState is written as key 0x1A, a
        /// length, then its bytes, so three entries give three such blocks and an empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(3, Name = "proList", DataFormat = DataFormat.Default)]
        public List<ProgressAwardsState> proList
        {
            // Returns the live list, not a copy, so callers that add or clear entries change what
            // is encoded next. Protobuf-net appends decoded elements to whatever this getter
            // returns, which is the hook's list when a hook is set.
            get
            {
                XLua.__XLua_Gen_Delegate1985 hotfix = __Hotfix0_get_proList;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _proList;
            }
        }

        /// <summary>
        /// Field 4, key 0x20.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "nOpenTime", DataFormat = DataFormat.TwosComplement)]
        public int nOpenTime
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nOpenTime;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nOpenTime;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nOpenTime;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nOpenTime = value;
            }
        }

        /// <summary>
        /// Field 5, key 0x28. It is stored independently of nOpenTime, and nothing here checks the
        /// order of the two values.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = "nEndTime", DataFormat = DataFormat.TwosComplement)]
        public int nEndTime
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nEndTime;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nEndTime;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nEndTime;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nEndTime = value;
            }
        }

        /// <summary>
        /// Field 6, key 0x30.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = "nCurDay", DataFormat = DataFormat.TwosComplement)]
        public int nCurDay
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nCurDay;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nCurDay;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nCurDay;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nCurDay = value;
            }
        }

        /// <summary>
        /// Field 7, a repeated int without IsPacked, so each number gets its own key 0x38 and
        /// varint. The list [1, 0, 1] becomes 0x38 0x01 0x38 0x00 0x38 0x01.
        /// </summary>
        [ProtoMember(7, Name = "nDayRedPoint", DataFormat = DataFormat.TwosComplement)]
        public List<int> nDayRedPoint
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 hotfix = __Hotfix0_get_nDayRedPoint;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nDayRedPoint;
            }
        }

        /// <summary>
        /// Field 8, key 0x42 per element. The list is only added to during decoding, so merging a
        /// second message into the same instance appends after the first message's entries.
        /// </summary>
        [ProtoMember(8, Name = "dayTaskState", DataFormat = DataFormat.Default)]
        public List<DayTaskState> dayTaskState
        {
            get
            {
                XLua.__XLua_Gen_Delegate1986 hotfix = __Hotfix0_get_dayTaskState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _dayTaskState;
            }
        }

        /// <summary>
        /// Keeps undeclared wire fields for this message, with the same hook-first rule as the
        /// others.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries a single required int, nDay, as field 1. With no hook and no value set it still
    /// encodes as the two bytes 0x08 0x00, because the field is required.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "C_S_GetDailyData")]
    public class C_S_GetDailyData : IExtensible
    {
        /// <summary>
        /// Starts at 0 and is read only when no getter hook is set.
        /// </summary>
        private int _nDay;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDay;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDay;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Nothing to allocate, so the hook sees nDay at 0.
        /// </summary>
        public C_S_GetDailyData()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x08, encoded as a plain varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nDay", DataFormat = DataFormat.TwosComplement)]
        public int nDay
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nDay;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nDay;
            }
            // An assignment lands in _nDay only when no set hook is installed.
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nDay;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nDay = value;
            }
        }

        /// <summary>
        /// Returns the lazily created extension store, or the hook's result when a hook is set.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps one repeated TaskDataNode field. An empty list encodes to zero bytes, so decoding such
    /// a message leaves list empty rather than null.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_RecDailyData")]
    public class S_C_RecDailyData : IExtensible
    {
        /// <summary>
        /// Readonly and allocated once per instance, so decoded nodes accumulate here.
        /// </summary>
        private readonly List<TaskDataNode> _list;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1987 __Hotfix0_get_list;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The list exists before the hook runs, so the hook can read it or fill it.
        /// </summary>
        public S_C_RecDailyData()
        {
            _list = new List<TaskDataNode>();
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x0A per node. A node {nId 1, nProgress 2, nState 0} is written as 0x0A
        /// 0x06 0x08 0x01 0x10 0x02 0x18 0x00, and its zero nState still appears because that field
        /// is required.
        /// </summary>
        [ProtoMember(1, Name = "list", DataFormat = DataFormat.Default)]
        public List<TaskDataNode> list
        {
            // A getter hook decides which list is returned, and therefore where decoded nodes are
            // added.
            get
            {
                XLua.__XLua_Gen_Delegate1987 hotfix = __Hotfix0_get_list;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _list;
            }
        }

        /// <summary>
        /// Same lazy extension lookup as the other contracts.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has the same element type as S_C_PublicData.proList, but as field 1, so each element's key
    /// byte is 0x0A instead of 0x1A. The two lists are separate objects that share only the hook
    /// delegate type.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_GetProgressAwardsSucc")]
    public class S_C_GetProgressAwardsSucc : IExtensible
    {
        /// <summary>
        /// Readonly, so decoding appends to this list instead of assigning a new one.
        /// </summary>
        private readonly List<ProgressAwardsState> _proList;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1985 __Hotfix0_get_proList;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Allocation first, hook second, so the list is never null when the hook sees it.
        /// </summary>
        public S_C_GetProgressAwardsSucc()
        {
            _proList = new List<ProgressAwardsState>();
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Repeated field 1. An empty list writes no bytes.
        /// </summary>
        [ProtoMember(1, Name = "proList", DataFormat = DataFormat.Default)]
        public List<ProgressAwardsState> proList
        {
            // Returns the live list, so edits made through it affect the next encode.
            get
            {
                XLua.__XLua_Gen_Delegate1985 hotfix = __Hotfix0_get_proList;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _proList;
            }
        }

        /// <summary>
        /// Hook-first lookup of the extension store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one required int, nId, as field 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "C_S_GetTaskAwards")]
    public class C_S_GetTaskAwards : IExtensible
    {
        private int _nId;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nId;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Runs the constructor hook, if set, on an instance whose nId is 0.
        /// </summary>
        public C_S_GetTaskAwards()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x08. An id of 12 encodes as 0x08 0x0C.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nId;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nId;
            }
            // The field is written only on the no-hook path.
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nId;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nId = value;
            }
        }

        /// <summary>
        /// Hook-first lookup of the extension store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Combines two required ints, a repeated int list and a single required DayTaskState. Unlike
    /// the list, the DayTaskState field has a setter and starts null, because the constructor
    /// allocates only _nDayRedPoint.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_GetTaskAwardsSucc")]
    public class S_C_GetTaskAwardsSucc : IExtensible
    {
        private int _nId;
        private int _nState;
        private readonly List<int> _nDayRedPoint;
        /// <summary>
        /// Null until assigned or filled by decoding.
        /// </summary>
        private DayTaskState _dayTaskState;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_nDayRedPoint;
        private static XLua.__XLua_Gen_Delegate1988 __Hotfix0_get_dayTaskState;
        /// <summary>
        /// This setter hook has the same delegate type as S_C_UpdateMainPanelDisPlay's taskList
        /// setter hook. Both are called with the instance and an object reference.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_dayTaskState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Only _nDayRedPoint is allocated before the hook runs, so the hook sees dayTaskState as
        /// null.
        /// </summary>
        public S_C_GetTaskAwardsSucc()
        {
            _nDayRedPoint = new List<int>();
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x08.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nId;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nId;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nId;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nId = value;
            }
        }

        /// <summary>
        /// Field 2, key 0x10, separate from the nState inside the nested DayTaskState.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nState;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nState = value;
            }
        }

        /// <summary>
        /// Field 3, a repeated, unpacked int with key 0x18 per element. The numbering differs from
        /// S_C_PublicData, where the same name is field 7.
        /// </summary>
        [ProtoMember(3, Name = "nDayRedPoint", DataFormat = DataFormat.TwosComplement)]
        public List<int> nDayRedPoint
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 hotfix = __Hotfix0_get_nDayRedPoint;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nDayRedPoint;
            }
        }

        /// <summary>
        /// Field 4, key 0x22, followed by the DayTaskState's length and bytes. A state {nDay 3,
        /// nState 1} goes out as 0x22 0x04 0x08 0x03 0x10 0x01.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "dayTaskState", DataFormat = DataFormat.Default)]
        public DayTaskState dayTaskState
        {
            get
            {
                XLua.__XLua_Gen_Delegate1988 hotfix = __Hotfix0_get_dayTaskState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _dayTaskState;
            }
            // Stores the reference, not a copy, so later changes to the assigned DayTaskState show
            // up through this property.
            set
            {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_dayTaskState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _dayTaskState = value;
            }
        }

        /// <summary>
        /// Hook-first lookup of the extension store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A repeated TaskDataNode list at field 1 plus a required nCurDay at field 2.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_MainPanelDisPlay")]
    public class S_C_MainPanelDisPlay : IExtensible
    {
        /// <summary>
        /// Readonly list, filled by appending during decoding.
        /// </summary>
        private readonly List<TaskDataNode> _taskList;
        private int _nCurDay;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1987 __Hotfix0_get_taskList;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCurDay;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCurDay;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The list is allocated before the hook, so the hook finds it empty and non-null.
        /// </summary>
        public S_C_MainPanelDisPlay()
        {
            _taskList = new List<TaskDataNode>();
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x0A per node. Each node is length-prefixed, so nodes of different sizes
        /// can follow one another.
        /// </summary>
        [ProtoMember(1, Name = "taskList", DataFormat = DataFormat.Default)]
        public List<TaskDataNode> taskList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1987 hotfix = __Hotfix0_get_taskList;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _taskList;
            }
        }

        /// <summary>
        /// Field 2, key 0x10. With no list entries, an nCurDay of 4 encodes as just 0x10 0x04.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nCurDay", DataFormat = DataFormat.TwosComplement)]
        public int nCurDay
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nCurDay;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _nCurDay;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nCurDay;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _nCurDay = value;
            }
        }

        /// <summary>
        /// Hook-first lookup of the extension store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Here taskList holds a single TaskDataNode, not a list. It is written as one length-prefixed
    /// sub-message under field 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "S_C_UpdateMainPanelDisPlay")]
    public class S_C_UpdateMainPanelDisPlay : IExtensible
    {
        /// <summary>
        /// Null until assigned or decoded, since the constructor allocates nothing.
        /// </summary>
        private TaskDataNode _taskList;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1989 __Hotfix0_get_taskList;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_taskList;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The hook receives an instance whose taskList is still null.
        /// </summary>
        public S_C_UpdateMainPanelDisPlay()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
            }
        }

        /// <summary>
        /// Field 1, key 0x0A, followed by the node's length and its three required ints.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "taskList", DataFormat = DataFormat.Default)]
        public TaskDataNode taskList
        {
            // Returns the hook's node when a hook is set; otherwise it returns the stored
            // reference, which may be null.
            get
            {
                XLua.__XLua_Gen_Delegate1989 hotfix = __Hotfix0_get_taskList;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                return _taskList;
            }
            // Keeps the caller's node by reference, so editing that node later changes what this
            // message encodes.
            set
            {
                XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_taskList;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                _taskList = value;
            }
        }

        /// <summary>
        /// Hook-first lookup of the extension store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
