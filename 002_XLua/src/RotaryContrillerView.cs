/*
 * Runs the skill buttons beside the joystick. It fills the button slots from a static list of
 * skill IDs and from server messages, shows or hides the escort-cart controls, and lets the player
 * drag the skill wheel between two pages. Awake wires click handlers and MsgDispatch listeners,
 * and OnDestroy removes the listeners. OnEnable rebuilds the sorted unlock levels and clears
 * skillLists when the role or job has changed. Init waits for the character data before loadSet
 * copies skillLists onto the buttons. On a level change, each newly unlocked skill goes into the
 * first empty slot, and Update drives drag rotation and the speed-up cooldown.
 */
using DG.Tweening;
using GamePCSDK;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class RotaryContrillerView : MonoBehaviour
{

    public enum Dir { Left, Right }
    /// <summary>
    /// Static, so the chosen joystick side stays the same across instances of this view; only
    /// ChangeJoyDir changes it.
    /// </summary>
    public static Dir JoyDir = Dir.Left;
    public GameObject upMount_go;
    /// <summary>
    /// 炸弹 gameobject
    /// </summary>
    public GameObject zhadan_go;

    /// <summary>
    /// Its fill shows the share of the speed-up cooldown still left, and Update sets it each frame
    /// while the cooldown runs.
    /// </summary>
    public UISprite addSpeedCD_spr;
    public GameObject addSpeed_go;
    /// <summary>
    /// 护送运镖
    /// </summary>
    public GameObject upEscortCar_go;
    public GameObject downEscortCar_go;
    public GameObject skill_go;
    public GameObject yabiao_go;

    /// <summary>
    /// Found among zhadan_go's children in Awake, so zhadan_go must be assigned before Awake;
    /// LansSkillChange binds the bomb skill to it.
    /// </summary>
    private RotaryButton zhadanSkillBtn;
    /// <summary>
    /// 摇杆附近4个按钮的容器（按预置体height好计算位置）
    /// </summary>
    public List<RotaryButton> ButtonTrans = new List<RotaryButton>();

    public List<GameObject> needHideEffect = new List<GameObject>();   //一键收摊时需要隐藏的特效

    public UIWidget jobSkillPanelWidget;
    public Transform jobSkillTf;              //整个技能模块都是以jobSkillTf为中心，大小只有一个预置体的大小
    public GameObject jobSkillUp;             //fun图标
    public GameObject jobSkillDown;           //2页的国战技能
    public Transform jobChangeTf;             //整个技能模块的中心处，中间处理显示和1，2页技能的拖拽空白处

    /// <summary>
    /// One skill ID per button slot, indexes 0 to 7, with 0 meaning empty. It is static so it
    /// outlives this component. OnEnable clears it when the character changes. loadSet reads it,
    /// ChangeSkill and LansSkillChange write it, and LevelChangeSkill and LansSkillChange check it
    /// so a skill is not placed twice.
    /// </summary>
    public static List<int> skillLists = new List<int>() { 0, 0, 0, 0, 0, 0, 0, 0 };

    /// <summary>
    /// Init appends to this list and never clears it, so calling Init again adds the positions a
    /// second time.
    /// </summary>
    private List<Vector3> originalButtonPos = new List<Vector3>();
    /// <summary>
    /// Static and paired with jobId; 0 means no character has been recorded yet.
    /// </summary>
    private static long roleID = 0;
    private static int jobId = 0;
    /// <summary>
    /// Character level seen at the last LevelChangeSkill. Skills whose unlock level is above it and
    /// at or below the current level count as new.
    /// </summary>
    public static int oldLevel;

    private bool isDragSkill = false;
    private float dragStartY;
    private float dragStartRotZ;
    private bool isMovingSkill = false;
    private Coroutine delayCor;
    /// <summary>
    /// Counts down from addSpeedCDTotalTime, in seconds, in Update; a value above zero blocks
    /// AddSpeedClick.
    /// </summary>
    private float addSpeedCDTime = 0;
    private float addSpeedCDTotalTime = 1;
    /// <summary>
    /// Rebuilt on each LevelChangeSkill from the optional skills for this job, plus those with job
    /// type 0; these are never placed on a slot automatically.
    /// </summary>
    public List<int> jobMijis = new List<int>();
    public List<int> _skillList = new List<int>();
    #region Listens
    //挂接功能按钮
    private void AddUIListeners()
    {
        // Assigning onClick with = replaces any handler already on these objects. These three
        // objects must be assigned, while upMount_go may be left empty.
        UIEventListener.Get(upEscortCar_go).onClick = UpEscortCarClick;
        UIEventListener.Get(downEscortCar_go).onClick = DownEscortCarClick;
        UIEventListener.Get(addSpeed_go).onClick = AddSpeedClick;
        if (upMount_go != null)
        {
            UIEventListener.Get(upMount_go).onClick = UpMountClick;
        }
    }
    //服务器传回技能
    private void AddListeners()
    {
        // Every listener added here has a matching RemoveListener in RemoveListeners, so a new
        // message must go in both places. Four navigation messages share BackLogin.
        MsgDispatch.AddListener((int)MsgID.MsgIDHandleLansSkillChange, LansSkillChange);
        MsgDispatch.AddListener((int)MsgID.MsgIDBackMain, BackLogin);
        MsgDispatch.AddListener((int)MsgID.MsgIDBackLogin, BackLogin);
        MsgDispatch.AddListener((int)MsgID.MsgIDBackSelRole, BackLogin);
        MsgDispatch.AddListener((int)MsgID.MsgIDBackHandle, BackLogin);
        MsgDispatch.AddListener((int)MsgID.MsgIDTeamInfoChanged, LevelChangeSkill);
        //更新运镖信息
        MsgDispatch.AddListener((int)MsgID.MsgIDResUpdateEscortCarInfo, ResUpdateEscortCarInfo);

    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MsgID.MsgIDHandleLansSkillChange, LansSkillChange);
        MsgDispatch.RemoveListener((int)MsgID.MsgIDBackMain, BackLogin);
        MsgDispatch.RemoveListener((int)MsgID.MsgIDBackLogin, BackLogin);
        MsgDispatch.RemoveListener((int)MsgID.MsgIDBackSelRole, BackLogin);
        MsgDispatch.RemoveListener((int)MsgID.MsgIDBackHandle, BackLogin);
        MsgDispatch.RemoveListener((int)MsgID.MsgIDTeamInfoChanged, LevelChangeSkill);
        //更新运镖信息
        MsgDispatch.RemoveListener((int)MsgID.MsgIDResUpdateEscortCarInfo, ResUpdateEscortCarInfo);
    }
    #endregion
    #region 功能按钮点击

    public void ClickMountUp()
    {
        // Without a player entity there is nothing to mount.
        if (DisplayMap.mTarget == null)
            return;
        if (!CheckMountButtonState())
            return;

        // The flag is set before the mount toggle, so the mount or dismount call can already see
        // it.
        if (UIMsgReceive.instance != null)
            UIMsgReceive.instance.isClickHandleCtrlMount = true;

        if (DisplayMap.mTarget.IsOnMount())
        {
            DisplayMap.mTarget.DownMount3D();
        }
        else
        {
            DisplayMap.mTarget.UpMount3D();
        }
    }

    private bool CheckMountButtonState()
    {
        // Auto-fight state 2, sitting or swimming blocks the mount button; the player sees an
        // alert and nothing else happens.
        if (DisplayMap.mAutoFightState == 2 || DisplayMap.mIsSitting || DisplayMap.mTarget.isSwim)
        {
            Global.Alert(Global.GetTip("ALERT_COMMON_MOUNT_FAUILRE"));
            return false;
        }
        return true;
    }
    /// <summary>
    /// 玩家通过按钮点击坐骑乘坐
    /// </summary>
    public void UpMountClick(GameObject go)
    {
        ClickMountUp();
    }

    /// <summary>
    /// 上车
    /// </summary>
    public void UpEscortCarClick(GameObject go)
    {
        //是不是押镖状态
        if (Global.mInterClient.mMainCharacter.escortCarStatus == 1)
        {
            // Works only while escorting and not mounting. If the cart is on another map, the fly
            // panel opens instead.
            if (!DisplayMap.mTarget.isOnMounting)
            {
                //走向目标
                DataLibrary.YabiaoTaskPanelViewData data = ModelManager.Instance.Get<DataLibrary.YabiaoTaskPanelViewData>();
                if (data.carPos != null)
                {
                    if (!data.carPos.sMapId.Equals(Global.mInterClient.mMap.mMap_ID))
                    {
                        UIManager.GetInstance().Open("yabiaoflypanel");
                        return;
                    }
                    // Compares the player's x/z with the cart's x/y on the ground plane. For
                    // example, a player at (10,10) and a cart at (12,11) are about 2.24 apart, so
                    // the board request (flag 1) is sent. A cart at (14,10) is 4 away, so the
                    // player auto-paths to it.
                    if (Vector2.Distance(new Vector2(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ()), new Vector2(data.carPos.x, data.carPos.y)) < 3f)//修改为小于多少米时才坐车
                    {
                        EscortItem.C_S_GetOnTheEscortCar msg = new EscortItem.C_S_GetOnTheEscortCar();
                        msg.nFlag = 1;
                        Global.SendLuaMsg<EscortItem.C_S_GetOnTheEscortCar>("EscortItem", (int)EscortItem.CMD.FUNC, msg);
                    }
                    else
                        DisplayMap.CrossAutoFindRoad(data.carPos.sMapId, data.carPos.x, data.carPos.y, Global.GetGlobalConfig("EscortCarId"), 1);
                }
            }
        }
    }

    /// <summary>
    /// 下车
    /// </summary>
    public void DownEscortCarClick(GameObject go)
    {
        // Movement, target and cross-map pathing are stopped before sending flag 2, so the player
        // does not keep walking off after getting down.
        DisplayMap.mTarget.StopAutoMove();
        DisplayMap.mTarget.AttackTarget = null;
        DisplayMap.mIsCrossAuto = false;

        EscortItem.C_S_GetOnTheEscortCar msg = new EscortItem.C_S_GetOnTheEscortCar();
        msg.nFlag = 2;
        Global.SendLuaMsg<EscortItem.C_S_GetOnTheEscortCar>("EscortItem", (int)EscortItem.CMD.FUNC, msg);
    }

    public void AddSpeedClick(GameObject go)
    {
        // Clicks during the cooldown are ignored. Each accepted click sends one request and
        // restarts the one-second cooldown.
        if (addSpeedCDTime <= 0)
        {
            Global.mInterClient.LuaMsg("EscortItem", (int)EscortItem.CMD.ADD_SPEED, "");
            addSpeedCDTime = addSpeedCDTotalTime;
        }
    }
    public void TabClickPlayer()
    {
        Global.PlayTabSound();
        // Asks listeners to select the next Character-type entity. TabClickMonster passes Monster,
        // and TabClickAll passes 0 for no type filter.
        MsgDispatch.SendMsg((int)MsgID.MsgIDSelEntity, (int)EntityType.Character, true);
    }
    public void TabClickMonster()
    {
        Global.PlayTabSound();
        MsgDispatch.SendMsg((int)MsgID.MsgIDSelEntity, (int)EntityType.Monster, true);
    }
    public void TabClickAll()
    {
        Global.PlayTabSound();
        MsgDispatch.SendMsg((int)MsgID.MsgIDSelEntity, 0, true);
    }
    #endregion
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        // Needs zhadan_go to have a RotaryButton child, or later bomb updates will hit a null
        // reference.
        zhadanSkillBtn = zhadan_go.GetComponentInChildren<RotaryButton>();
    }
    private void OnEnable()
    {
        // Runs on every enable so lockSkillLv always matches the current job.
        GetSkillLockLv();

        // On the first enable both statics are filled from the current character, so the check
        // below can only differ on a later enable.
        if (roleID == 0)
        {
            roleID = Global.mInterClient.mMainCharacter.roleID;
        }
        if (jobId == 0)
        {
            jobId = Global.mInterClient.mMainCharacter.mJob;
        }

        // For example, role 1001 was recorded and role 1002 is now active: all 8 slots are zeroed
        // so the old character's skills are not restored.
        if (jobId != Global.mInterClient.mMainCharacter.mJob || roleID != Global.mInterClient.mMainCharacter.roleID)
        {
            for (int i = 0; i < skillLists.Count; i++)
            {
                skillLists[i] = 0;
            }
        }
        roleID = Global.mInterClient.mMainCharacter.roleID;
        jobId = Global.mInterClient.mMainCharacter.mJob;

        RefreshEscortCarStatus();
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }
    private void Update()
    {
        if (isDragSkill)
        {
            // Drag rotation runs only for the local SDK type, the same check OnDragStart uses.
            if (InterfacePCsdk.PCSdkType == InterfacePCsdk.PCSdkTypeEnum.Loacl)
            {
                //适配Mac
                if (Input.touchCount > 0 ||
                    Input.GetMouseButton(0))
                {
                    // The per-frame vertical mouse movement becomes degrees one to one, and
                    // dragStartY is reset each frame. Moving up 20 pixels rotates the wheel by -20
                    // degrees over 0.1 seconds.
                    float dragOffsetY = Input.mousePosition.y - dragStartY;
                    dragStartY = Input.mousePosition.y;
                    jobSkillTf.DORotate(new Vector3(0, 0, jobSkillTf.localEulerAngles.z - dragOffsetY), 0.1f);
                }
                else
                {
                    // With no touch and the left button up, the drag is over and the wheel snaps
                    // to a page.
                    EndPos();
                }
            }
        }

        if(addSpeedCDTime > 0)
        {
            addSpeedCDTime -= Time.deltaTime;
            // For example, 0.25 seconds left of 1 gives a fill of 0.25.
            addSpeedCD_spr.fillAmount = addSpeedCDTime / addSpeedCDTotalTime;
        }
    }
    #region 摇杆旁边技能按钮 的设置
    public void Init()
    {
        // Unity cannot start a coroutine on an inactive object, so the load only starts when the
        // object is active in the hierarchy.
        if (gameObject.activeInHierarchy)
            StartCoroutine(waitLoadSet());
        for (int i = 0; i < ButtonTrans.Count; i++)
        {
            originalButtonPos.Add(ButtonTrans[i].transform.localPosition);
        }
    }
    //摇杆左右交换
    public void ChangeJoyDir()
    {
        // Only for the local SDK type. Switching back to the left side passes true to Reversal,
        // and switching to the right side passes false.
        if (InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.Loacl)
        {
            return;
        }
        if (JoyDir == Dir.Left)
        {
            JoyDir = Dir.Right;
            OperationPanelData.Instance.Reversal(false);
        }
        else if (JoyDir == Dir.Right)
        {
            JoyDir = Dir.Left;
            OperationPanelData.Instance.Reversal(true);
        }
    }
    //获取第一个空闲按钮的位置
    public int GetEmptyButtonPos()
    {
        // ButtonID 0 marks an empty slot. The lowest empty index is returned, or -1 when every
        // slot is used.
        for (int i = 0; i < ButtonTrans.Count; i++)
        {
            if (ButtonTrans[i].ButtonID == 0)
            {
                return i;
            }
        }
        return -1;
    }
    //获取目标技能的位置
    public int GetTargetButtonPos(int skillID)
    {
        for (int i = 0; i < ButtonTrans.Count; i++)
        {
            if (ButtonTrans[i].ButtonID == skillID)
            {
                return i;
            }
        }
        return -1;
    }

    //监听按钮的切换改变按钮的顺序，不再使用
    public void OnRotaryButtonChange()
    {
    }

    public void ButtonMove(int id)
    {
        // Moves a skill one slot back around a ring of four: (pos + 3) % 4 turns 0 into 3 and 2
        // into 1, and for pos 5 it gives 0. If the target slot has another skill, the two swap. If
        // it is empty, only the target slot is set and the old slot is left as it is.
        int oldpos = GetTargetButtonPos(id);
        if (oldpos != -1)
        {
            int pos = oldpos;
            oldpos = (oldpos + 3) % 4;
            //目标上移一位
            if (ButtonTrans[(oldpos)].ButtonID != 0)
            {
                //如果那一位有其他技能，叫那一个技能下移一位
                int des = ButtonTrans[oldpos].ButtonID;
                ButtonTrans[oldpos].SetButton(id, 100026);
                ButtonTrans[pos].SetButton(des, 100026);
            }
            else
            {
                ButtonTrans[oldpos].SetButton(id, 100026);
            }
        }
    }

    public void ClearButton(int position)
    {
        // ID 0 empties the slot.
        ButtonTrans[position].SetButton(0, 0);
    }

    //技能重设时用
    private IEnumerator waitLoadSet()
    {
        // Waits one frame at a time until the character's name is set, so loadSet sees loaded
        // character data.
        while (Global.mInterClient.mMainCharacter.mName == null)
        {
            yield return 0;
        }
        loadSet();
    }

    private List<int> GetSkillIDList(int job)
    {
        List<int> sList = new List<int>();
        // Sets of skills are split by '#', each set by ';', and entries that are not numbers are
        // skipped. For example, "101;102#201;x" gives [101, 102, 201].
        string curSkill = JsonDB.Get_jobskilldefDB(job)._skill_type;//技能类型


        string[] skill1 = curSkill.Split('#');//分割两套技能
        for (var i = 0; i < skill1.Length; i++)
        {
            var skill = skill1[i].Split(';');//分割假一套技能
            for (var j = 0; j < skill.Length; j++)
            {


                int skillType;
                if (int.TryParse(skill[j], out skillType))
                {
                    sList.Add(skillType);//把假的一套技能装到一個list里

                }


            }




        }

        return sList;
    }
    /// <summary>
    /// Copies the sorted unlock levels, then replaces each level with the skill whose level-1
    /// upgrade limit has that value in its first field. The result lists skill IDs in unlock order.
    /// For example, levels [1, 5, 10] with skills A at 5, B at 1 and C at 10 give [B, A, C]. A
    /// level that no skill matches stays in the list as a plain number.
    /// </summary>
    public List<int> SkillSort(List<int> idList)
    {
        List<int> sList = new List<int>();
        List<int> Sets = idList;//一套技能
        for (int p = 0; p < SkillPanel3DData.lockSkillLv.Count; p++)
        {
            sList.Add(SkillPanel3DData.lockSkillLv[p]);
        }
        for (int i = 0; i < Sets.Count; i++)//就是下面这个if
        {
            for (int j = 0; j < sList.Count; j++)
            {
                if (int.Parse(DataSplit(SkillUtil.GetDefByIDAndLevel(Sets[i], 1)._t_upgrade_limit, 0)) == sList[j]) { sList[j] = Sets[i]; }
            }
        }

        return sList;
    }
    /// <summary>
    /// Fills the shared lockSkillLv with the unlock level of each job skill, taken from the first
    /// ';' field of its level-1 upgrade limit, in ascending order.
    /// </summary>
    public void GetSkillLockLv()
    {

        List<int> sList = new List<int>();

        sList = GetSkillIDList(Global.mInterClient.mMainCharacter.mJob);
        // lockSkillLv is a static shared list that gets sorted. It is cleared first, so repeated
        // enables refill it for the current job instead of appending the same unlock levels.
        SkillPanel3DData.lockSkillLv.Clear();
        if (SkillPanel3DData.lockSkillLv.Count < 10)
        {
            for (int i = 0; i < sList.Count; i++)
            {
                SkillPanel3DData.lockSkillLv.Add(int.Parse(DataSplit(SkillUtil.GetDefByIDAndLevel(sList[i], 1)._t_upgrade_limit, 0)));//解锁等级
            }
            SkillPanel3DData.lockSkillLv.Sort();

        }
    }

    /// <summary>
    /// Returns the field at that index after splitting on ';'. For "5;3" and index 0 it returns
    /// "5".
    /// </summary>
    public string DataSplit(string _str, int index)
    {

        string[] str = _str.Split(';');
        if (index > str.Length)
        {
            for (int i = str.Length; i < index; i++)
            {
                str[i] = "0";
            }
        }
        return str[index];

    }
    /// <summary>
    /// 技能更改
    /// </summary>
    /// <param name="skillID">改变的技能ID</param>
    /// <param name="count">技能位置</param>
    /// <param name="isOpen">技能开关</param>
    public void ChangeSkill(int skillID, int count, bool isOpen)
    {

        if (isOpen)
        {
            if (count < ButtonTrans.Count - 1)
            {
                ButtonTrans[count].SetButton(skillID, 100026);
                skillLists[count] = skillID;

            }
        }
        else
        {
            if (count < ButtonTrans.Count - 1)
            {
                ButtonTrans[count].SetButton(0, 100026);
                skillLists[count] = skillID;
            }
        }
    }


    private void loadSet()
    {
        // Gives up until the client and its main character both exist.
        if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
            return;
        int mainPlayeJob = Global.mInterClient.mMainCharacter.mJob;
        jobskilldefDB jobdb = JsonDB.Get_jobskilldefDB(mainPlayeJob);
        if (jobdb == null)
        {
            LoggerHelper.Debug("没有职业技能表job:" + mainPlayeJob, null, false);
            return;
        }

        // Slot 8 always gets the job's basic attack. Slots 0 to 7 are restored from skillLists
        // only when clickResetBtncount is even.
        ButtonTrans[8].SetButton(jobdb._attack1, 100026);
        if (SkillPanel3DData.clickResetBtncount % 2 == 0)
        {
            for (int i = 0; i < 8; i++)
            {
                ButtonTrans[i].SetButton(skillLists[i], 100026);
            }
        }
    }

    /// <summary>
    /// 判断技能是否是被动技能
    /// </summary>
    /// <param name="IDNum">技能ID</param>
    /// <returns></returns>
    public int GetSkillTrigger_Type(int IDNum)
    {
        // Scans every skill definition and returns the first match's trigger type, or 0 when none
        // matches. LevelChangeSkill skips skills that return 2.
        foreach (KeyValuePair<int, skilldefDB> item in JsonDB.skilldefDBDict)
        {
            if (item.Value._skill_id == IDNum)
            {
                return item.Value._t_trigger_type;
            }
        }
        return 0;
    }
    /// <summary>
    /// 步行升级触发技能更变
    /// </summary>
    private void LevelChangeSkill(object param)
    {
        // Rebuilds the optional-skill exclusion list, then gets the job's skills in unlock order.
        // Each skill unlocked since oldLevel goes to the first free slot.
        jobMijis.Clear();
        foreach (KeyValuePair<int, optional_skillDB> item in JsonDB.optional_skillDBDict)
        {
            if (item.Value._job_type == Global.mInterClient.mMainCharacter.mJob || item.Value._job_type == 0)
            {
                jobMijis.Add(item.Value._skill_id);
            }
        }
        _skillList = GetSkillIDList(Global.mInterClient.mMainCharacter.mJob);
        _skillList = SkillSort(_skillList);

        // i indexes both lockSkillLv and _skillList, which SkillSort builds with the same length.
        // For example, oldLevel 9, current level 12 and levels [1, 10, 12, 15] select indexes 1
        // and 2.
        for (int i = 0; i < SkillPanel3DData.lockSkillLv.Count; i++)
        {
            if (SkillPanel3DData.lockSkillLv[i] > oldLevel && SkillPanel3DData.lockSkillLv[i] <= Global.mInterClient.mMainCharacter.mLevel)
            {
                if (i > _skillList.Count)
                {
                    return;
                }
                // Skips optional skills, trigger type 2 and skills already on a slot.
                if (!jobMijis.Contains(_skillList[i]) && GetSkillTrigger_Type(_skillList[i]) != 2 && !skillLists.Contains(_skillList[i]))
                {
                    // When a JiNengLan exists in the scene, the skill goes to the one whose lanId
                    // matches the first empty slot. Otherwise the server is told directly and the
                    // local button is updated.
                    if (FindObjectOfType<JiNengLan>() != null)
                    {   
                        JiNengLan[] janengs = FindObjectsOfType<JiNengLan>();
                        for (int j = 0; j < janengs.Length; j++)
                        {
                            if (janengs[j].lanId == GetEmptyButtonPos()) {
                                janengs[j].SetJiNengLan(_skillList[i], true);
                                break;
                            }
                        }
                    }
                    else if (GetEmptyButtonPos() != -1)
                    {
                        Skillupgrade.SkillCell msg = new Skillupgrade.SkillCell();
                        // Server positions count from 1, so empty slot 0 is sent as pos 1.
                        msg.pos = GetEmptyButtonPos() + 1;
                        msg.skillTypeId = _skillList[i];
                        Skillupgrade.c_s_change_skill_quickPos msg3 = new Skillupgrade.c_s_change_skill_quickPos();
                        msg3.list.Add(msg);
                        Global.SendLuaMsg<Skillupgrade.c_s_change_skill_quickPos>("SkillUpgrade", (int)Skillupgrade.luaToClient.RES_QUICK_POS_CHANGE, msg3);
                        // GetEmptyButtonPos still returns the slot just sent, since nothing has
                        // filled it yet.
                        ChangeSkill(_skillList[i], GetEmptyButtonPos(), true);
                    }
                }
            }
        }
        // Recording the level makes the next call look only at levels above this one.
        oldLevel = Global.mInterClient.mMainCharacter.mLevel;
    }

    /// <summary>
    /// 更新运镖信息
    /// </summary>
    /// <param name="param"></param>
    private void ResUpdateEscortCarInfo(object param)
    {
        RefreshEscortCarStatus();
    }

    /// <summary>
    /// 刷新运镖状态
    /// </summary>
    private void RefreshEscortCarStatus()
    {
        // Status is 0 when there is no main character. Status 2 swaps the skill panel for the
        // escort panel. Any other status shows the skills, with the board button shown only at
        // status 1.
        int status = 0;
        if (Global.mInterClient.mMainCharacter != null)
        {
            status = Global.mInterClient.mMainCharacter.escortCarStatus;
        }
        //半路失败
        if (status == 2)
        {
            skill_go.AFHide();
            yabiao_go.AFShow();
        }
        else
        {
            yabiao_go.AFHide();
            skill_go.AFShow();
            upEscortCar_go.SetActive(status == 1);
        }
    }
    #endregion
    /// <summary>
    /// 增加技能，收到LansSkillMsgDef.MsgIDHandleLansSkillChange调用
    /// </summary>
    /// <param name="param">消息内容</param>
    private void LansSkillChange(object param)
    {
        // param must be a Dictionary<object, object> holding boxed ints under skill_type,
        // skill_Level and skill_pos.
        if (param == null)
            return;
        int mainPlayeJob = Global.mInterClient.mMainCharacter.mJob;
        if (JsonDB.Get_jobskilldefDB(mainPlayeJob) == null)
        {
            LoggerHelper.Debug("没有职业技能表job:" + mainPlayeJob, null, false);
            return;
        }

        Dictionary<object, object> _dic = param as Dictionary<object, object>;
        int skillId = (int)_dic["skill_type"];
        int skill_Level = (int)_dic["skill_Level"];
        int skill_pos = (int)_dic["skill_pos"];
        //处理炸弹
        //如果技能_skillID是炸弹技能，则显示炸弹技能按钮
        if (skillId == 1904)
        {
            // A level above 0 shows and binds the bomb button, and level 0 hides it.
            if (skill_Level > 0)
            {
                //设置炸弹技能按钮显示
                zhadan_go.AFShow();
                zhadanSkillBtn.SetButton(skillId, 100026);
            }
            else
            {
                //设置炸弹技能按钮隐藏
                zhadan_go.AFHide();
            }
        }
        else
        {
            // skill_pos counts from 1, and 0 means the skill has no slot. Positions 1 to 8 map to
            // indexes 0 to 7. A skill already on a slot is ignored.
            if (skill_pos != 0 && !skillLists.Contains(skillId))
            {
                //设置按钮
                if (skill_pos <= 8)
                {
                    ButtonTrans[skill_pos - 1].SetButton(skillId, 100026);
                    skillLists[skill_pos - 1] = skillId;
                }
            }
        }
    }

    #region 技能页面的滑动
    /// <summary>
    /// Ignored while a snap animation runs. Stores the start pointer height and rotation, and shows
    /// both pages during the drag.
    /// </summary>
    public void OnDragStart()
    {
        if (isMovingSkill)
            return;

        if (InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.Loacl)
        {
            return;
        }

        dragStartY = Input.mousePosition.y;
        dragStartRotZ = jobSkillTf.localEulerAngles.z;
        jobSkillUp.AFShow();
        jobSkillDown.AFShow();
        isDragSkill = true;
    }

    public void OnDragOver()
    {

    }

    /// <summary>
    /// Ends a touch drag here; a mouse release is picked up in Update instead.
    /// </summary>
    public void OnDragEnd()
    {
        if (InterfacePCsdk.PCSdkType != InterfacePCsdk.PCSdkTypeEnum.Loacl)
        {
            return;
        }

        //可能是点击
        if (Input.touchCount > 0)
        {
            EndPos();
        }
    }


    private void EndPos()
    {
        isDragSkill = false;
        float finalTargetRotZ = 0;
        // DeltaAngle gives the shortest signed turn since the drag began. Beyond 45 degrees the
        // wheel flips half a turn, in the direction of the raw angle difference. For example, a
        // start of 0 and a current angle of 300 give a delta of -60, and the raw difference of
        // +300 gives a target of 180. A turn of 30 from 0 snaps back to 0.
        float rotDelta = Mathf.DeltaAngle(dragStartRotZ, jobSkillTf.localEulerAngles.z);
        if (Mathf.Abs(rotDelta) > 45)
        {
            finalTargetRotZ = dragStartRotZ + (jobSkillTf.localEulerAngles.z - dragStartRotZ < 0 ? -180 : 180);
        }
        else
        {
            finalTargetRotZ = dragStartRotZ;
        }

        isMovingSkill = true;
        // Targets from 200 to 350 become 360, and those from 20 to 170 become 180; other values
        // stay as they are.
        if (finalTargetRotZ > 200 && finalTargetRotZ < 350)
        {
            finalTargetRotZ = 360;
        }
        else if (finalTargetRotZ > 20 && finalTargetRotZ < 170)
        {
            finalTargetRotZ = 180;
        }

        bool changDown = false;
        // Targets above 90 and up to 270 show the second page.
        if (finalTargetRotZ > 90 && finalTargetRotZ <= 270)
        {
            changDown = true;
        }
        if (changDown)
        {
            jobChangeTf.DORotate(new Vector3(0, 0, 268), 0.3f);
        }
        else
        {
            jobChangeTf.DORotate(new Vector3(0, 0, 0), 0.3f);
        }

        // Page visibility changes and isMovingSkill clears only when the 0.5-second rotation
        // finishes, so OnDragStart is ignored until then.
        jobSkillTf.DORotate(new Vector3(0, 0, finalTargetRotZ), 0.5f)
            .OnComplete(() =>
            {
                if (changDown)
                {
                    jobSkillUp.AFHide();
                    jobSkillDown.AFShow();
                }
                else
                {
                    jobSkillUp.AFShow();
                    jobSkillDown.AFHide();
                }
                isMovingSkill = false;
            });
    }

    public void OnRelease()
    {
    }
    #endregion

    #region 一键收摊


    //没用，被ChangeSkill方法替代了
    private void ProcessSkillChange(object param)
    {
    }

    //选择角色收到，回到登录界面收到，回到主城收到
    private void BackLogin(object param)
    {
        // Stops tweens on the panel widget, then restores the default look: panel opaque, first
        // page shown, bomb hidden and both rotations at zero.
        DOTween.Kill(jobSkillPanelWidget);
        jobSkillPanelWidget.gameObject.AFShow();
        jobSkillPanelWidget.alpha = 1;
        jobSkillUp.AFShow();
        jobSkillDown.AFHide();
        zhadan_go.AFHide();
        jobSkillTf.localEulerAngles = Vector3.zero;
        jobChangeTf.localEulerAngles = Vector3.zero;
    }

    public void ClickExperienceSKill()
    {
        // Stops the pending delay coroutine, if any, then sends the hook message at once.
        if (delayCor != null)
            StopCoroutine(delayCor);
        MsgDispatch.SendMsg("hook", true, false);
    }

    /// <summary>
    /// Stops movement and sets the auto-fight state to 0, then sends the hook message after a
    /// cached wait.
    /// </summary>
    private IEnumerator DelayToAutoFight()
    {
        if (DisplayMap.mTarget != null)
        {
            DisplayMap.mTarget.StopAutoMove();
        }
        DisplayMap.SetmAutoFightState(0);
        yield return WaitForSecondsCache.WaitForSeconds_5;
        MsgDispatch.SendMsg("hook", true, false);
    }
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
