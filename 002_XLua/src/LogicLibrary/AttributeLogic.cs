/*
 * Turns incoming streams into typed messages for the attribute and job-skill views. Each handler
 * deserializes one message type and rebroadcasts the object through MsgDispatch under its matching
 * constant key, so listeners subscribe to these strings and never read the stream.
 */
using System.IO;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    public class AttributeLogic : ModelBase
    {
        public const string AttributeIconState = "attribute_SetAttributeIconState";

        public const string AttributeIconRedPoint = "attribute_SetAttributeIconRedPoint";

        /// <summary>
        /// Unlike the other keys, this one has no attribute_ prefix; listeners must match it
        /// exactly.
        /// </summary>
        public const string SwichJobSkillCost = "SwichJobSkillCost";

        /// <summary>
        /// XLua's Hotfix attribute lets Lua replace these method bodies at runtime.
        /// </summary>
        [Hotfix]
        public void Result_SkillCost(Stream stream)
        {
            Misc.s_c_changeJob_skill_cost  s_C_ChangeJobSkillCost = Global.ProtoDeserialize<Misc.s_c_changeJob_skill_cost>(stream);
            MsgDispatch.SendMsg(SwichJobSkillCost, s_C_ChangeJobSkillCost);
        }

        [Hotfix]
        public void SetAttributeIconState(Stream stream)
        {
            headIcon.S_C_HeadIconActivateList attributeIconState = Global.ProtoDeserialize<headIcon.S_C_HeadIconActivateList>(stream);
            MsgDispatch.SendMsg(AttributeIconState, attributeIconState);
        }

        [Hotfix]
        public void SetAttributeIconRedPoint(Stream stream)
        {
            headIcon.S_C_HeadIconRedPoint attributeIconRedPoint = Global.ProtoDeserialize<headIcon.S_C_HeadIconRedPoint>(stream);
            MsgDispatch.SendMsg(AttributeIconRedPoint, attributeIconRedPoint);
        }
    }
}
