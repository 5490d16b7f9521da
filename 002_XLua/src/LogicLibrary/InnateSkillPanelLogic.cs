/*
 * Deserializes the two genius protobuf messages, the skill list and an upgrade result, and
 * rebroadcasts each on AllaNor.MsgDispatch for the innate-skill panel.
 */
using UnityEngine;
using System.IO;
namespace LogicLibrary
{
    /// <summary>
    /// 天赋界面的逻辑代码
    /// </summary>
    public class InnateSkillPanelLogic : ModelBase
    {
        /// <summary>
        /// Unlike the other panels, these message names have no class-name prefix; each value
        /// equals its constant's name.
        /// </summary>
        public const string SERVER_INNATESKILLS_INFO = "SERVER_INNATESKILLS_INFO";
        public const string SERVER_INNATESKILL_UPGRADE_RESULT = "SERVER_INNATESKILL_UPGRADE_RESULT";


        /// <summary>
        /// 更新界面中的天赋信息
        /// </summary>
        public void UpdateInnateSkillsInfo(Stream param)
        {
            genius.S_C_Get_Genius_List info = Global.ProtoDeserialize<genius.S_C_Get_Genius_List>(param);
            AllaNor.MsgDispatch.SendMsg(SERVER_INNATESKILLS_INFO, info);
        }

        /// <summary>
        /// Forwards the server's upgrade result unchanged.
        /// </summary>
        public void UpdateUpgradeResult(Stream param)
        {
            genius.S_C_Genius_Upgrade info = Global.ProtoDeserialize<genius.S_C_Genius_Upgrade>(param);
            AllaNor.MsgDispatch.SendMsg(SERVER_INNATESKILL_UPGRADE_RESULT, info);
        }
        


    }
}
