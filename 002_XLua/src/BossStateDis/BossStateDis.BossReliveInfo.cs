/*
 * Defines a protobuf-net message holding one boss's name, relive state and relive time, each of
 * them optional. Each field keeps a nullable backing store so that an unset field can be told
 * apart from a default value. The public getter hides the null. The paired Specified,
 * ShouldSerialize and Reset members expose, test and clear that unset state, following the naming
 * pattern that protobuf-net and System.ComponentModel look for.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace BossStateDis
{
    [Serializable]
    [ProtoContract(Name = "BossReliveInfo")]
    public class BossReliveInfo : IExtensible
    {
        public BossReliveInfo() { }

        private string _strBossName;

        [ProtoMember(1, IsRequired = false, Name = "strBossName", DataFormat = DataFormat.Default)]
        public string strBossName
        {
            // Reading an unset name yields an empty string, so callers must check
            // strBossNameSpecified to tell unset from empty.
            get { return _strBossName ?? ""; }
            set { _strBossName = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool strBossNameSpecified
        {
            get { return _strBossName != null; }
            set
            {
                // Acts only when the requested state differs from the current one: setting true on
                // an unset name stores the getter's empty string, and setting false drops the
                // value back to null.
                if (value == (_strBossName == null))
                {
                    _strBossName = value ? strBossName : null;
                }
            }
        }

        private bool ShouldSerializestrBossName()
        {
            return strBossNameSpecified;
        }

        private void ResetstrBossName()
        {
            // Clearing goes through the Specified setter, so the field returns to unset rather
            // than to an empty string.
            strBossNameSpecified = false;
        }

        private int? _nReliveState;

        [ProtoMember(2, IsRequired = false, Name = "nReliveState", DataFormat = DataFormat.TwosComplement)]
        public int nReliveState
        {
            get { return _nReliveState.GetValueOrDefault(); }
            set { _nReliveState = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nReliveStateSpecified
        {
            get { return _nReliveState.HasValue; }
            set
            {
                // Same toggle rule as the name: with nothing stored, setting true stores 0, the
                // getter's default; with a value already stored, setting true changes nothing.
                if (value == !_nReliveState.HasValue)
                {
                    _nReliveState = value ? (int?)nReliveState : null;
                }
            }
        }

        private bool ShouldSerializenReliveState()
        {
            return nReliveStateSpecified;
        }

        private void ResetnReliveState()
        {
            nReliveStateSpecified = false;
        }

        private int? _nReliveTime;

        [ProtoMember(3, IsRequired = false, Name = "nReliveTime", DataFormat = DataFormat.TwosComplement)]
        public int nReliveTime
        {
            get { return _nReliveTime.GetValueOrDefault(); }
            set { _nReliveTime = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nReliveTimeSpecified
        {
            get { return _nReliveTime.HasValue; }
            set
            {
                if (value == !_nReliveTime.HasValue)
                {
                    _nReliveTime = value ? (int?)nReliveTime : null;
                }
            }
        }

        private bool ShouldSerializenReliveTime()
        {
            return nReliveTimeSpecified;
        }

        private void ResetnReliveTime()
        {
            // After this, nReliveTime still reads 0 but is left out of serialization.
            nReliveTimeSpecified = false;
        }

        private IExtension extensionObject;

        /// <summary>
        /// Lets protobuf-net keep fields not declared here so they survive a round trip; the store
        /// is created on first request only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
