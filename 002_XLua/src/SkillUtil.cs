/*
 * Builds and queries static skill lookup tables from the JsonDB configuration, and selects and
 * fires the main character's skills. InitDBdata must run first: it fills the definition,
 * description, mount, hook-list and movable-action dictionaries that the other methods read.
 * GetBestSkill walks the job's hook list round-robin, using bestSkillIndex as a shared cursor and
 * autoSkillStateDic (filled by RefreshAutoSkillSetting from PlayerPrefs) as per-skill on/off
 * switches. UseSkill checks MP, cooldown and character state, then sends the skill and starts its
 * cooldown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using InterMsg;
using UnityEngine;
using XLua;
using AllaNor;
public class SkillUtil
{
	/// <summary>
	/// Maps each attack or skill ID of a job to the matching entry of that job's _mount_skills, and
	/// is filled by InitDBdata.
	/// </summary>
	public static Dictionary<int, int> jobSkillMountDic = new Dictionary<int, int>();

	/// <summary>
	/// Keyed by job key; each list holds _hookskilllist followed by _attack1 to _attack4, in that
	/// order.
	/// </summary>
	public static Dictionary<int, List<int>> jobHookSkillList = new Dictionary<int, List<int>>();

	/// <summary>
	/// Keyed by "skillID_grade_proType", for example skill 105, grade 2, pro type 101 gives
	/// "105_2_101".
	/// </summary>
	public static Dictionary<string, skilldefDB> skillDefDicString = new Dictionary<string, skilldefDB>();

	public static Dictionary<int, string> skillDescDic = new Dictionary<int, string>();

	/// <summary>
	/// Keyed by _job; each value holds Animator.StringToHash values of the state names listed in
	/// _can_move_action.
	/// </summary>
	public static Dictionary<int, List<int>> canMoveSkillActionDic = new Dictionary<int, List<int>>();

	/// <summary>
	/// Skill ID to switch value: GetBestSkill skips a skill whose value is 0 and treats IDs missing
	/// from this dictionary as enabled.
	/// </summary>
	public static Dictionary<int, int> autoSkillStateDic = new Dictionary<int, int>();

	/// <summary>
	/// GetDefByIDAndLevel tries these pro types as the last key segment, in this order.
	/// </summary>
	private static int[] alljobs = new int[]
	{
		0,
		100,
		101,
		102,
		103,
		104,
		105
	};

	/// <summary>
	/// Index in the current job's hook list of the last skill GetBestSkill returned; -1 makes the
	/// next search start at index 0.
	/// </summary>
	public static int bestSkillIndex = -1;

	public static void InitDBdata()
	{
		// Each table is cleared before it is rebuilt, so calling this again replaces the old data
		// instead of mixing with it.
		skillDefDicString.Clear();
		foreach (int defKey in JsonDB.skilldefDBDict.Keys)
		{
			skilldefDB skilldefDB = JsonDB.skilldefDBDict[defKey];
			// Rows that produce the same key overwrite each other, and the last one enumerated
			// wins.
			skillDefDicString[skilldefDB._skill_id + "_" + skilldefDB._t_grade + "_" + skilldefDB._t_pro_type] = skilldefDB;
		}
		SkillUtil.skillDescDic.Clear();
		using (Dictionary<int, skilldef_descDB>.Enumerator descEnumerator = JsonDB.skilldef_descDBDict.GetEnumerator())
		{
			while (descEnumerator.MoveNext())
			{
				KeyValuePair<int, skilldef_descDB> descPair = descEnumerator.Current;
				skilldef_descDB value = descPair.Value;
				SkillUtil.skillDescDic[value._skill_id] = value._desc;
			}
		}
		jobSkillMountDic.Clear();
		jobHookSkillList.Clear();
		foreach (int jobKey in JsonDB.jobskilldefDBDict.Keys)
		{
			jobskilldefDB jobskilldefDB = JsonDB.jobskilldefDBDict[jobKey];
			// Twelve entries pair with attack1-4 and skill1-8 in order. A row with fewer entries
			// logs an error and adds no mount mapping, but its hook list is still built below.
			if (jobskilldefDB._mount_skills.Length >= 12)
			{
				jobSkillMountDic[jobskilldefDB._attack1] = jobskilldefDB._mount_skills[0];
				jobSkillMountDic[jobskilldefDB._attack2] = jobskilldefDB._mount_skills[1];
				jobSkillMountDic[jobskilldefDB._attack3] = jobskilldefDB._mount_skills[2];
				jobSkillMountDic[jobskilldefDB._attack4] = jobskilldefDB._mount_skills[3];
				jobSkillMountDic[jobskilldefDB._skill1] = jobskilldefDB._mount_skills[4];
				jobSkillMountDic[jobskilldefDB._skill2] = jobskilldefDB._mount_skills[5];
				jobSkillMountDic[jobskilldefDB._skill3] = jobskilldefDB._mount_skills[6];
				jobSkillMountDic[jobskilldefDB._skill4] = jobskilldefDB._mount_skills[7];
				jobSkillMountDic[jobskilldefDB._skill5] = jobskilldefDB._mount_skills[8];
				jobSkillMountDic[jobskilldefDB._skill6] = jobskilldefDB._mount_skills[9];
				jobSkillMountDic[jobskilldefDB._skill7] = jobskilldefDB._mount_skills[10];
				jobSkillMountDic[jobskilldefDB._skill8] = jobskilldefDB._mount_skills[11];
			}
			else
			{
				LoggerHelper.Error("技能坐骑动作配置错误jobskilldef！！！", null, false);
			}
			List<int> hookSkills = new List<int>();
			hookSkills.AddRange(jobskilldefDB._hookskilllist);
			hookSkills.Add(jobskilldefDB._attack1);
			hookSkills.Add(jobskilldefDB._attack2);
			hookSkills.Add(jobskilldefDB._attack3);
			hookSkills.Add(jobskilldefDB._attack4);
			jobHookSkillList[jobKey] = hookSkills;
			// Empty or "0" means the job has no movable action states.
			if (!string.IsNullOrEmpty(jobskilldefDB._can_move_action) && !jobskilldefDB._can_move_action.Equals("0"))
			{
				string[] actionNames = jobskilldefDB._can_move_action.Split(new char[]
				{
					';'
				});
				// Only the first row seen for a given _job is stored, and later rows with the same
				// _job are ignored.
				if (actionNames != null && !canMoveSkillActionDic.ContainsKey(jobskilldefDB._job))
				{
					List<int> actionHashes = new List<int>();
					for (int i = 0; i < actionNames.Length; i++)
					{
						// Hashing the names here lets CanMoveInActionState compare them directly
						// with animator state tags.
						actionHashes.Add(Animator.StringToHash(actionNames[i]));
					}
					canMoveSkillActionDic.Add(jobskilldefDB._job, actionHashes);
				}
			}
		}
	}

	public static bool IsPetSkill(int id)
	{
		// For example, 950 is a pet skill, while 1000 and 899 are not.
		return id >= 900 && id < 1000;
	}

	public static int GetAttackType(int skillType)
	{
		// Classifies by the last two digits. For example, 10103 % 100 = 3 gives 0, 10107 gives 1,
		// and 10113 or a negative ID gives -1.
		int slot = skillType % 100;
		if (slot == 1 || slot == 2 || slot == 3 || slot == 4)
		{
			return 0;
		}
		if (slot == 5 || slot == 6 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11 || slot == 12)
		{
			return 1;
		}
		return -1;
	}

	public static bool HaveSkill(int skillID)
	{
		if (Global.mInterClient.mMainCharacter.mSkills.ContainsKey(skillID))
		{
			InterSkill interSkill = (InterSkill)Global.mInterClient.mMainCharacter.mSkills[skillID];
			// A skill the character has at level 0 does not count as owned.
			return interSkill != null && interSkill.mLevel > 0;
		}
		return false;
	}

	public static bool IsInDistanceRange(float mX, float mZ, float tX, float tZ, float range)
	{
		return UtilGameHelper.CheckPosIsEqual(mX, mZ, tX, tZ, range);
	}

	public static bool IsEnoughMp(int skillID)
	{
		// Uses the character's current level of the skill, and a skill with no definition never
		// blocks on MP.
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(skillID, -1);
		if (defByIDAndLevel == null)
		{
			return true;
		}
		InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
		// The cost is per mille of max MP: with max MP 2000 and _mp_cost 150, the cost is 2000 *
		// 150 / 1000 = 300.
		int costMp = (int)((float)mMainCharacter.mMaxMp * defByIDAndLevel._mp_cost / 1000f);
		return mMainCharacter.mMp >= costMp;
	}

	public static int GetBestSkill(bool canUseSkill, bool isNextSkillState, int nowStateTag, bool isComboSkillNow)
	{
		int job = Global.mInterClient.mMainCharacter.mJob;
		if (JsonDB.Get_jobskilldefDB(job) == null)
		{
			LoggerHelper.Debug("获取职业优先技能错误:jobSkillDefDic没有key:Job:" + job, null, false);
			return -1;
		}
		// This relies on InitDBdata having filled jobHookSkillList for this job.
		List<int> hookSkills = SkillUtil.jobHookSkillList[job];
		int index = SkillUtil.bestSkillIndex;
		// Visits each entry once, starting just after the last chosen index. With 5 entries and
		// bestSkillIndex 3, the order is 4, 0, 1, 2, 3.
		for (int i = 0; i < hookSkills.Count; i++)
		{
			index++;
			if (index >= hookSkills.Count)
			{
				index = 0;
			}
			int skillID = hookSkills[index];
			if ((!SkillUtil.autoSkillStateDic.ContainsKey(skillID) || SkillUtil.autoSkillStateDic[skillID] != 0) && SkillUtil.IsEnoughMp(skillID))
			{
				if (!SkillCDManager.Instance.IsCDIng(skillID))
				{
					if (SkillUtil.HaveSkill(skillID))
					{
						int attackType = SkillUtil.GetAttackType(skillID);
						if (attackType == 1)
						{
							// For a type 1 skill, the whole search ends with -1, not just this
							// candidate, unless the current state is ATTACK4.
							if (isNextSkillState || !canUseSkill)
							{
								if (nowStateTag != Player3DAnimator.STATE_ATTACK4_TAG)
								{
									return -1;
								}
							}
						}
						if (attackType == 0)
						{
							// Combo step 1 is always allowed. Inside an ATTACK1 to ATTACK3 state,
							// step 2 needs ATTACK1, step 3 needs ATTACK2 and step 4 needs ATTACK3,
							// so only the next step of the chain is picked. Outside those states,
							// any step is allowed.
							int comboStep = skillID % 100;
							if (comboStep != 1)
							{
								if (nowStateTag == Player3DAnimator.STATE_ATTACK1_TAG || nowStateTag == Player3DAnimator.STATE_ATTACK2_TAG || nowStateTag == Player3DAnimator.STATE_ATTACK3_TAG)
								{
									if (comboStep == 2 && nowStateTag != Player3DAnimator.STATE_ATTACK1_TAG)
									{
										continue;
									}
									if (comboStep == 3 && nowStateTag != Player3DAnimator.STATE_ATTACK2_TAG)
									{
										continue;
									}
									if (comboStep == 4 && nowStateTag != Player3DAnimator.STATE_ATTACK3_TAG)
									{
										continue;
									}
								}
							}
						}
						// The cursor moves only when a skill is returned, so a failed search
						// leaves it where it was.
						SkillUtil.bestSkillIndex = index;
						return skillID;
					}
				}
			}
		}
		return -1;
	}

	public static void UseSkill(int skill_type, float paramX, float paramY, uint paramID, int iAngle = 0)
	{
		if (!SkillUtil.IsEnoughMp(skill_type))
		{
			return;
		}
		if (SkillCDManager.Instance.IsCDIng(skill_type))
		{
			return;
		}
		if (Global.mInterClient.mMainCharacter.escortCarStatus == 2)
		{
			return;
		}
		// In battle state 1 the skill is not used: a confirm window is shown instead, and its
		// confirm callback sends a Lua message.
		if (Global.mInterClient.mMainCharacter.mBattleState == 1)
		{
			TipParam param = new TipParam
			{
				Text = Global.GetTip("BattleState_2", new object[0]),
				RCallBack = delegate
				{
					Global.mInterClient.LuaMsg("misc", 117, "");
				}
			};
			MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
			return;
		}
		MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "skill_" + skill_type, true);
		float targetX = paramX;
		float targetZ = paramY;
		// The definition is fetched at level 1 regardless of the learned level, and skill 6 reads
		// its _t_pos_change from it.
		skilldefDB defByIDAndLevel = SkillUtil.GetDefByIDAndLevel(skill_type, 1);
		if (skill_type == 6)
		{
			Vector3 dir = DisplayMap.mTarget.GetDirForPlayer(true);
			int steps = Mathf.Abs(defByIDAndLevel._t_pos_change);
			// Probes the positions 1, 2, ... units along the player's direction, up to
			// |_t_pos_change|. At the first unit that fixposition returns null for, the distance
			// becomes the previous unit. For example, with 5 and a failure at 3, it moves 2 units.
			for (int i = 1; i <= steps; i++)
			{
				Vector3 probe = DisplayMap.mTarget.GetTransformXYZ() + dir * (float)i;
				bool fixedFlag = false;
				if (GameRecastManager._instance.fixposition(probe, ref fixedFlag, true) == null)
				{
					steps = i - 1;
					break;
				}
			}
			Vector3 transformXYZ = DisplayMap.mTarget.GetTransformXYZ();
			Vector3 offset = dir * (float)steps;
			Vector3 point = transformXYZ + offset;
			Vector3 skill3Point = DisplayMap.GetSkill3Point(point.x, point.z);
			targetX = skill3Point.x;
			targetZ = skill3Point.z;
		}
		// The original parameters and the computed target are both sent, and the target equals the
		// parameters for every skill except 6.
		Global.mInterClient.UseSkill(skill_type, paramX, paramY, paramID, targetX, targetZ, iAngle);
		// The cooldown starts only after the skill has been sent, so the early returns above never
		// start it.
		SkillCDManager.Instance.OnSkillEnterCd(skill_type);
		CameraShakeEffectManager.Instance.DoShake(skill_type, "MainGame");
	}

	public static string GetSkillDesc(int skillID, string desc)
	{
		string result;
		try
		{
			// An unknown skill ID throws here and the catch returns a generic tip instead.
			string text = SkillUtil.skillDescDic[skillID];
			string[] args = StringHelper.SplitString(desc, ',');
			for (int i = 0; i < args.Length; i++)
			{
				// Replaces "@1", "@2" and so on with the comma-separated arguments in order. For
				// example, "deals @1 damage" with desc "300" becomes "deals 300 damage".
				string oldValue = "@" + (i + 1);
				string newValue = args[i];
				text = text.Replace(oldValue, newValue);
			}
			result = text;
		}
		catch (Exception ex)
		{
			LoggerHelper.Debug("技能描述生成失败 e:" + ex.Message, null, false);
			return Global.GetTip("G_10444", new object[0]);
		}
		return result;
	}

	public static int GetSkillLevelByID(int skillID)
	{
		Dictionary<object, object> mSkills = Global.mInterClient.mMainCharacter.mSkills;
		if (mSkills.ContainsKey(skillID))
		{
			return (mSkills[skillID] as InterSkill).mLevel;
		}
		// A skill the character does not have reports level 1, not 0.
		return 1;
	}

	public static skilldefDB GetDefByIDAndLevel(int skillID, int level = -1)
	{
		if (level == -1)
		{
			level = SkillUtil.GetSkillLevelByID(skillID);
		}
		skilldefDB result = null;
		for (int i = 0; i < SkillUtil.alljobs.Length; i++)
		{
			string key = StringHelper.BuildString(new object[]
			{
				skillID,
				"_",
				level,
				"_",
				SkillUtil.alljobs[i]
			});
			// The first pro type that matches wins. If none match, result is left null by the
			// failed TryGetValue.
			if (SkillUtil.skillDefDicString.TryGetValue(key, out result))
			{
				break;
			}
		}
		return result;
	}

	public static bool CanMoveInActionState(int job, int state_tag)
	{
		return SkillUtil.canMoveSkillActionDic.ContainsKey(job) && SkillUtil.canMoveSkillActionDic[job].Contains(state_tag);
	}

	public static void RefreshAutoSkillSetting()
	{
		SkillUtil.autoSkillStateDic.Clear();
		jobskilldefDB jobskilldefDB = JsonDB.Get_jobskilldefDB(Global.mInterClient.mMainCharacter.mJob);
		if (jobskilldefDB == null)
		{
			return;
		}
		// Only the slot 1 key is checked. If it is absent, every configured slot is enabled and
		// all eight keys are written, so the next call reads stored values instead.
		if (!PlayerPrefs.HasKey("Setting3DHookLogicautoskill1"))
		{
			if (jobskilldefDB._skill1 > 0)
			{
				// Dictionary.Add throws if two slots of the job share a skill ID, and slots with
				// ID 0 or less are skipped.
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill1, 1);
			}
			if (jobskilldefDB._skill2 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill2, 1);
			}
			if (jobskilldefDB._skill3 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill3, 1);
			}
			if (jobskilldefDB._skill4 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill4, 1);
			}
			if (jobskilldefDB._skill5 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill5, 1);
			}
			if (jobskilldefDB._skill6 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill6, 1);
			}
			if (jobskilldefDB._skill7 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill7, 1);
			}
			if (jobskilldefDB._skill8 > 0)
			{
				SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill8, 1);
			}
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill1", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill2", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill3", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill4", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill5", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill6", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill7", 1);
			PlayerPrefs.SetInt("Setting3DHookLogicautoskill8", 1);
			return;
		}
		if (jobskilldefDB._skill1 > 0)
		{
			// A missing key for this slot reads as 0 from PlayerPrefs.GetInt, which disables the
			// skill in GetBestSkill.
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill1, PlayerPrefs.GetInt("Setting3DHookLogicautoskill1"));
		}
		if (jobskilldefDB._skill2 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill2, PlayerPrefs.GetInt("Setting3DHookLogicautoskill2"));
		}
		if (jobskilldefDB._skill3 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill3, PlayerPrefs.GetInt("Setting3DHookLogicautoskill3"));
		}
		if (jobskilldefDB._skill4 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill4, PlayerPrefs.GetInt("Setting3DHookLogicautoskill4"));
		}
		if (jobskilldefDB._skill5 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill5, PlayerPrefs.GetInt("Setting3DHookLogicautoskill5"));
		}
		if (jobskilldefDB._skill6 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill6, PlayerPrefs.GetInt("Setting3DHookLogicautoskill6"));
		}
		if (jobskilldefDB._skill7 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill7, PlayerPrefs.GetInt("Setting3DHookLogicautoskill7"));
		}
		if (jobskilldefDB._skill8 > 0)
		{
			SkillUtil.autoSkillStateDic.Add(jobskilldefDB._skill8, PlayerPrefs.GetInt("Setting3DHookLogicautoskill8"));
		}
	}
}
