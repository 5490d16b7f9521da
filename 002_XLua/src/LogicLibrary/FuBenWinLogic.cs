/*
 * Handles the two exits from the copy-victory window. Leave flies the player to a normal map and
 * closes the window. ChallengeNext finds the next stage through the common copy config's
 * _success_next_id, compares the player's level with that stage's _limit_level, and enters it
 * through ExperiencePanelLogic. Every failed check is logged and ends in Leave, so each path
 * closes the window.
 */
using AllaNor;

namespace LogicLibrary
{
    class FuBenWinLogic : ModelBase
    {
        public const string UnlockLeave = "COPY_UNLOCK_BUTTON_LEAVE";
        public const string UnlockNext = "COPY_UNLOCK_BUTTON_CONTINUE";
        public const string NextLevelNotEnough = "COPY_BUTTON_NEXT_LEVEL_NOT_ENOUGH";
        public const string NextNumNotEnough = "COPY_BUTTON_NEXT_NUM_NOT_ENOUGH";

        public void Leave()
        {
            Global.mInterClient.Fly("any", 0, 0, (int)ESwitchMapType.SMT_NORMAL);
            StorylineManager.CanOpenLeaveStoryline = true;
            UIManager.GetInstance().Close("fubenwin");
        }

        public void ChallengeNext(int typeId, int configId)
        {
            int nextLevel = CheckNextNeedLevel(typeId, configId);
            // A -1 result is only logged. Any level of zero or more passes the check below, so a
            // non-normal copy still enters the next stage if its config exists.
            if (nextLevel <= -1)
            {
                LoggerHelper.Error("副本继续挑战失败(检查等级下一关配置取不到)： typeId = " + typeId + " ; configId = " + configId);
            }
            if (Global.mInterClient.mMainCharacter.mLevel >= nextLevel)
            {
                var db1 = JsonDB.Get_copy_common_configDB(configId);
                if (db1 != null && db1._success_next_id > 0)
                {
                    var db2 = JsonDB.Get_copy_common_configDB(db1._success_next_id);
                    if (db2 != null)
                    {
                        ModelManager.Instance.Get<ExperiencePanelLogic>().EnterCopy(db2._type_id, db2._layer);
                        UIManager.GetInstance().Close("fubenwin");
                        return;
                    }
                    else
                    {
                        LoggerHelper.Error("副本继续挑战失败(下一关配置取不到)： typeId = " + typeId + " ; configId = " + configId + " ; db._success_next_id = " + db1._success_next_id);
                    }
                }
                else
                {
                    LoggerHelper.Error("副本继续挑战失败(下一关id为0)： typeId = " + typeId + " ; configId = " + configId + " ; " );
                }
            }
            else
            {
                LoggerHelper.Error("副本继续挑战失败(等级判断不足)： typeId = " + typeId
                    + " ; configId = " + configId + " ; nextLevel" + nextLevel);
            }
            Leave();
        }

        /// <summary>
        /// Returns the _limit_level of the stage after configId, or -1 when typeId is not a normal
        /// experience copy, either config is missing, or _success_next_id is 0 or less; for
        /// example, a config whose next id is 0 gives -1.
        /// </summary>
        public int CheckNextNeedLevel(int typeId, int configId)
        {
            if (ModelManager.Instance.Get<ExperiencePanelLogic>().CheckIsNormalExperience(typeId))
            {
                //普通副本需要
                var db = JsonDB.Get_copy_common_configDB(configId);
                if (db != null && db._success_next_id > 0)
                {
                    var db2 = JsonDB.Get_copy_common_configDB(db._success_next_id);
                    if (db2 != null)
                    {
                        return db2._limit_level;
                    }
                }
            }
            return -1;
        }

    }
}
