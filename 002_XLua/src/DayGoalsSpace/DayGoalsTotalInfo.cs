/*
 * Holds one protobuf-net message contract, DayGoalsTotalInfo, which bundles a required int, three
 * required nested messages and a repeated list of DayGoalsLock entries. The constructor, each
 * accessor and the extension lookup first read a static delegate with a matching signature. When
 * that delegate is non-null it replaces the built-in behaviour entirely; otherwise the member
 * reads or writes its private backing field. protobuf-net reads and writes through the attributed
 * properties, so an installed delegate also decides what is serialized. The delegates are static,
 * so one assignment affects every instance at once.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;

namespace DayGoalsSpace {
    /// <summary>
    /// Only the ProtoMember tag numbers and DataFormat values below shape the binary layout.
    /// Changing any of them stops data encoded under the old values from decoding the same way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DayGoalsTotalInfo")]
    [global::System.Serializable]
    public class DayGoalsTotalInfo :global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The lock list is created before the constructor delegate runs, so a delegate that
        /// inspects or fills lockList already finds a non-null list. The other fields keep their
        /// defaults of 0 and null.
        /// </summary>
        public DayGoalsTotalInfo()
        {
            this._lockList = new List<DayGoalsLock>();
            // The static field is copied into a local before the null test, so a reassignment to
            // null between the test and the call cannot cause a null invocation. Every accessor
            // below repeats this step.
            Action<DayGoalsTotalInfo> action = DayGoalsTotalInfo._c__Hotfix0_ctor;
            if (action != null)
            {
                action(this);
            }
        }

        /// <summary>
        /// Tag 1 is required. TwosComplement encodes the int as a plain varint, so a negative value
        /// such as -1 takes ten bytes on the wire, while small positive values take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCountTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountTime
        {
            get
            {
                Func<DayGoalsTotalInfo, int> hotfix__Hotfix0_get_nCountTime = DayGoalsTotalInfo.__Hotfix0_get_nCountTime;
                int num;
                if (hotfix__Hotfix0_get_nCountTime != null)
                {
                    num = hotfix__Hotfix0_get_nCountTime(this);
                }
                else
                {
                    num = this._nCountTime;
                }
                return num;
            }
            set
            {
                // When a setter delegate is installed, the value goes only to that delegate and
                // _nCountTime stays unchanged. The plain getter then returns the old field value
                // unless a getter delegate is installed too.
                Action<DayGoalsTotalInfo, int> hotfix__Hotfix0_set_nCountTime = DayGoalsTotalInfo.__Hotfix0_set_nCountTime;
                if (hotfix__Hotfix0_set_nCountTime != null)
                {
                    hotfix__Hotfix0_set_nCountTime(this, value);
                }
                else
                {
                    this._nCountTime = value;
                }
            }
        }

        /// <summary>
        /// Tag 2 is a nested message. Its backing field is null on a fresh instance, so readers
        /// must handle null until it is assigned or deserialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"mScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DayGoalsScore mScore
        {
            get
            {
                Func<DayGoalsTotalInfo, DayGoalsScore> hotfix__Hotfix0_get_mScore = DayGoalsTotalInfo.__Hotfix0_get_mScore;
                DayGoalsScore result;
                if (hotfix__Hotfix0_get_mScore != null)
                {
                    result = hotfix__Hotfix0_get_mScore(this);
                }
                else
                {
                    result = this._mScore;
                }
                return result;
            }
            set
            {
                Action<DayGoalsTotalInfo, DayGoalsScore> hotfix__Hotfix0_set_mScore = DayGoalsTotalInfo.__Hotfix0_set_mScore;
                if (hotfix__Hotfix0_set_mScore != null)
                {
                    hotfix__Hotfix0_set_mScore(this, value);
                }
                else
                {
                    this._mScore = value;
                }
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"mState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DayGoalsState mState
        {
            get
            {
                Func<DayGoalsTotalInfo, DayGoalsState> hotfix__Hotfix0_get_mState = DayGoalsTotalInfo.__Hotfix0_get_mState;
                DayGoalsState result;
                if (hotfix__Hotfix0_get_mState != null)
                {
                    result = hotfix__Hotfix0_get_mState(this);
                }
                else
                {
                    result = this._mState;
                }
                return result;
            }
            set
            {
                Action<DayGoalsTotalInfo, DayGoalsState> hotfix__Hotfix0_set_mState = DayGoalsTotalInfo.__Hotfix0_set_mState;
                if (hotfix__Hotfix0_set_mState != null)
                {
                    hotfix__Hotfix0_set_mState(this, value);
                }
                else
                {
                    this._mState = value;
                }
            }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"pageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DayGoalsPageInfo pageInfo
        {
            get
            {
                Func<DayGoalsTotalInfo, DayGoalsPageInfo> hotfix__Hotfix0_get_pageInfo = DayGoalsTotalInfo.__Hotfix0_get_pageInfo;
                DayGoalsPageInfo result;
                if (hotfix__Hotfix0_get_pageInfo != null)
                {
                    result = hotfix__Hotfix0_get_pageInfo(this);
                }
                else
                {
                    result = this._pageInfo;
                }
                return result;
            }
            set
            {
                Action<DayGoalsTotalInfo, DayGoalsPageInfo> hotfix__Hotfix0_set_pageInfo = DayGoalsTotalInfo.__Hotfix0_set_pageInfo;
                if (hotfix__Hotfix0_set_pageInfo != null)
                {
                    hotfix__Hotfix0_set_pageInfo(this, value);
                }
                else
                {
                    this._pageInfo = value;
                }
            }
        }

        /// <summary>
        /// Tag 5 is repeated, not required, and has no setter. Entries are added into the list the
        /// constructor created, so a message without this tag leaves an empty list rather than
        /// null. If a getter delegate is installed, whatever list it returns is the one read and
        /// filled.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"lockList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DayGoalsLock> lockList
        {
            get
            {
                Func<DayGoalsTotalInfo, List<DayGoalsLock>> hotfix__Hotfix0_get_lockList = DayGoalsTotalInfo.__Hotfix0_get_lockList;
                List<DayGoalsLock> result;
                if (hotfix__Hotfix0_get_lockList != null)
                {
                    result = hotfix__Hotfix0_get_lockList(this);
                }
                else
                {
                    result = this._lockList;
                }
                return result;
            }
        }

        /// <summary>
        /// This explicit IExtensible member gives protobuf-net a place to keep fields it does not
        /// recognise. Without a delegate, Extensible.GetExtensionObject creates the store in
        /// extensionObject only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            Func<DayGoalsTotalInfo, bool, global::ProtoBuf.IExtension> hotfix = DayGoalsTotalInfo.__Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        private int _nCountTime;

        private DayGoalsScore _mScore;

        private DayGoalsState _mState;

        private DayGoalsPageInfo _pageInfo;

        /// <summary>
        /// The field is readonly, so the list instance is fixed for the object's lifetime and only
        /// its contents change.
        /// </summary>
        private readonly List<DayGoalsLock> _lockList;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// These static delegate slots are null unless assigned elsewhere. Each one governs its
        /// member for all instances of the class, separately from the others.
        /// </summary>
        private static Action<DayGoalsTotalInfo> _c__Hotfix0_ctor;

        private static Func<DayGoalsTotalInfo, int> __Hotfix0_get_nCountTime;

        private static Action<DayGoalsTotalInfo, int> __Hotfix0_set_nCountTime;

        private static Func<DayGoalsTotalInfo, DayGoalsScore> __Hotfix0_get_mScore;

        private static Action<DayGoalsTotalInfo, DayGoalsScore> __Hotfix0_set_mScore;

        private static Func<DayGoalsTotalInfo, DayGoalsState> __Hotfix0_get_mState;

        private static Action<DayGoalsTotalInfo, DayGoalsState> __Hotfix0_set_mState;

        private static Func<DayGoalsTotalInfo, DayGoalsPageInfo> __Hotfix0_get_pageInfo;

        private static Action<DayGoalsTotalInfo, DayGoalsPageInfo> __Hotfix0_set_pageInfo;

        private static Func<DayGoalsTotalInfo, List<DayGoalsLock>> __Hotfix0_get_lockList;

        private static Func<DayGoalsTotalInfo, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
    }

}
