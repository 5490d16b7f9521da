using ProtoBuf;
using System;

namespace GameActivity
{
    /// <summary>
    /// Grade change of one level row (SERVER_REWARD_CHANGE): the new grade id and the character level it
    /// needs. No message tells the field numbers, so the members carry no ProtoMember.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "NotifyLevelGradeInfo")]
    public class NotifyLevelGradeInfo
    {
        public NotifyLevelGradeInfo() { }

        public int nID { get; set; }

        public int conditionLevel { get; set; }
    }
}
