/*
 * Protobuf and binary-serializable snapshot of a character. It holds name, level, job, gender, the
 * online and server ID values, integer slots for weapon, cloth, wing, mount, faZhen and tuTeng,
 * country, guild name and a long nCE. There is no constructor, so strings stay null and numbers
 * zero until they are assigned or deserialized.
 */
using ProtoBuf;
using System;

namespace InterMsg
{
    [ProtoContract]
    [Serializable]
    public class InterChar
    {
        [ProtoMember(1)]
        public string mName;
        [ProtoMember(2)]
        public int mLevel;
        [ProtoMember(3)]
        public int mJob;
        [ProtoMember(4)]
        public int mGender;
        [ProtoMember(5)]
        public int mOnline;
        [ProtoMember(6)]
        public int mServerID;
        [ProtoMember(7)]
        public int weapon;
        [ProtoMember(8)]
        public int cloth;
        [ProtoMember(9)]
        public int wing;
        [ProtoMember(10)]
        public int mount;
        [ProtoMember(11)]
        public int faZhen;
        [ProtoMember(12)]
        public int tuTeng;
        [ProtoMember(13)]
        public int country;
        [ProtoMember(14)]
        public string guild;
        [ProtoMember(15)]
        public long nCE;
    }
}
