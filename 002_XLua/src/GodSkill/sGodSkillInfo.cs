/*
 * Protobuf-net message contract holding five 32-bit integers, each a required field with tags 1 to
 * 5. Every property only reads or writes its backing field, so the ProtoMember attributes alone
 * decide how the data is serialized. The class has no validation and no call order to follow.
 */
using System;
using ProtoBuf;

namespace GodSkill
{
    [Serializable]
    [ProtoContract(Name = "sGodSkillInfo")]
    public class sGodSkillInfo : IExtensible
    {
        private int _nGodSkillID;

        private int _nGodSkillExp;

        private int _nGodSkillLevel;

        private int _nPracticeRed;

        private int _nNeedBreak;

        /// <summary>
        /// Created only when needed, this holds fields read from the wire whose tags match no
        /// ProtoMember here, so they survive a deserialize-then-serialize round trip.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Required means the field is written even when it holds 0. TwosComplement stores it as a
        /// plain varint, so a negative value such as -1 takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nGodSkillID", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillID
        {
            get
            {
                return _nGodSkillID;
            }
            set
            {
                _nGodSkillID = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "nGodSkillExp", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillExp
        {
            get
            {
                return _nGodSkillExp;
            }
            set
            {
                _nGodSkillExp = value;
            }
        }

        [ProtoMember(3, IsRequired = true, Name = "nGodSkillLevel", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillLevel
        {
            get
            {
                return _nGodSkillLevel;
            }
            set
            {
                _nGodSkillLevel = value;
            }
        }

        [ProtoMember(4, IsRequired = true, Name = "nPracticeRed", DataFormat = DataFormat.TwosComplement)]
        public int nPracticeRed
        {
            get
            {
                return _nPracticeRed;
            }
            set
            {
                _nPracticeRed = value;
            }
        }

        [ProtoMember(5, IsRequired = true, Name = "nNeedBreak", DataFormat = DataFormat.TwosComplement)]
        public int nNeedBreak
        {
            get
            {
                return _nNeedBreak;
            }
            set
            {
                _nNeedBreak = value;
            }
        }

        /// <summary>
        /// Explicit implementation keeps this hook off the public surface. With createIfMissing
        /// false it returns null until an unknown field has been stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
