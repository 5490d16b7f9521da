/*
 * A job-change panel: picking a job tile sets mJob, then refreshes the confirm button, the price,
 * the 3D model, the job info and the skill icons. Confirming only asks the server for the cost.
 * The reply comes in through the "SwichJobSkillCost" message and opens a confirm dialog. Accepting
 * that dialog sends the change-job message if either diamond balance covers the price, and then
 * closes the panel. Skill-icon clicks arrive as "SeitchSkillItemClick" and toggle a tip, and a
 * coroutine hides the tip on any click outside it. Awake must run before Init, because Awake names
 * the job tiles with the ids that Init parses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class SwitchJobPanelData : CustomBehavior
{
    /// <summary>
    /// The last cost reply from the server. Result_skillConst stores it, and OnClickSureBtn reads
    /// its potential and silver values for the dialog text.
    /// </summary>
    private Misc.s_c_changeJob_skill_cost result;
    public GameObject skillItem_pref; // 技能Item 预设
    public GameObject box_go;
    public GameObject close_go;
    public UILabel jobDesp_lbl; // 职业描述
    public GameObject right_go;
    public GameObject left_go;
    public GameObject sure_go;
    public Transform jobType_tf;  // 职业选择avatar 根节点
    public Transform harm_tf;     // 杀伤力强度
    public Transform survival_tf; // 生存能力强度
    public Transform control_tf;  // 控制能力强度
    public GameObject skillTip_go;   //  技能描述 根节点
    public UILabel desc_lbl;      // 技能描述
    public UILabel skillName_lbl; // 技能名字
    public Transform select_tf;     // 选中效果
    public UISprite job_spr;      // 职业
    public UISprite typeIcon_spr; // 侠客类型 杀手  医生  调教
    public UILabel jobTip_lbl;    // 职业介绍
    public Transform model_tf; // 模型根节点
    public UIScrollView skillParent_sv; // 技能图标集合 SV
    public Transform skillParent_tf; // 技能图标集合
    public UISprite priceIcon_spr;
    public UILabel price_lbl;  // 转职价格文本
    public UILabel sureBtn_lbl; // 确认按钮文字
    private int mSex;          // 性别
    /// <summary>
    /// Stays 0 until the first OnSelectItem, and Init only auto-selects a tile while it is still 0.
    /// </summary>
    private int mJob;          // 职业
    /// <summary>
    /// True when the selected job equals the character's current job; it greys the confirm button
    /// and makes confirming only show an alert.
    /// </summary>
    private bool isMyJob = false;
    /// <summary>
    /// Read from global config in SetPrice. The dialog callback compares it against each diamond
    /// balance on its own.
    /// </summary>
    private int needPrice;       // 钻石数量
    private UI3DModel ui3DModel; // 模型接口
    /// <summary>
    /// A pool of skill icons reused across job selections; surplus icons are hidden, not destroyed.
    /// </summary>
    private List<skillItemView> itemList = new List<skillItemView>(); // 技能图标集合
    /// <summary>
    /// The running CheckClick watcher, kept so that a new skill click can stop the old one.
    /// </summary>
    Coroutine co;

    public void CloseClick(GameObject gameObject)
    {
        UIManager.GetInstance().Close("switchjobpanel");
        PlaySound();
    }

    // 右选择按钮
    public void RightClick(GameObject gameObject)
    {
        SetScrollPos(true);
        PlaySound();
    }

    // 左选择按钮 
    public void LeftClick(GameObject gameObject)
    {
        SetScrollPos(false);
        PlaySound();
    }

    // 转职业界面确认转职 确认按钮
    public void SureClick(GameObject gameObject)
    {
        PlaySound();
        SendGetSkillCost();
    }

    [XLua.DoNotGen]
    private void SendGetSkillCost()
    {
        // Sends no job id; the dialog opens only when the cost reply comes back through
        // Result_skillConst.
        Global.mInterClient.LuaMsg("misc", 116, "");
    }

    /// <summary>发送转换职业消息</summary>
    [XLua.DoNotGen]
    private void SendChangeJob()
    {
        Misc.c_s_changeJob msg = new Misc.c_s_changeJob();
        msg.newJob = mJob; // 目标职业啊
        Global.SendLuaMsg<Misc.c_s_changeJob>("misc", 114, msg);
        // The panel closes right after sending, without waiting for a server answer.
        CloseClick(close_go);
    }

    // 声音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 确定按钮事件
    /// </summary>
    private void OnClickSureBtn()
    {
        // 如果是当前职业
        if (isMyJob)
        {
            // Selecting the current job shows an alert and sends nothing further.
            Global.Alert(Global.GetTip("S_J_T"));
        }
        else
        {
            TipParam param = new TipParam();
            param.Title = Global.GetTip("C_J_T");
            // Uses the server reply, so result must have been set before this point, as
            // Result_skillConst does.
            param.Text = Global.GetTip("C_J_TIP", result.potential, result.silver);
            param.otherTip = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("CHANGESEX_OTHER_TIP"), UtilUIColor.Orange);
            param.otherIconName = "19009";
            param.otherNum = needPrice;
            param.RCallBack = () =>
            {
                // Either balance alone must reach needPrice; the two are not added together, so 30
                // bound plus 30 normal against a price of 50 fails.
                if (Global.mInterClient.mMainCharacter.mDiamondBind >= needPrice || Global.mInterClient.mMainCharacter.mDiamond >= needPrice)
                {
                    SendChangeJob();
                }
                else
                {
                    // Builds a new prompt in place of the first one; its confirm only opens
                    // another panel and changes no job.
                    param = new TipParam();
                    param.Text = Global.GetTip("TIP_HEADICONBUY_NOTENUTH1");
                    param.RCallBack = () =>
                    {
                        SystemOpenUtil.OpenPanel(1108, 2);
                    };
                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
                }
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }
    }

    /// <summary>
    /// 设置scroll的scrollview的位置
    /// </summary>
    private void SetScrollPos(bool isAdd)
    {
        // Example: the right button gives num 1 and Scroll(200), while the left keeps -1 and
        // Scroll(-200).
        int num = -1;
        if (isAdd)
        {
            num = 1;
        }
        // With fewer than 4 skill icons nothing scrolls.
        if (skillParent_tf.childCount < 4)
        {
            return;
        }
        skillParent_sv.Scroll(200 * num);
    }

    // 创建左右职业切换
    private void CreateJobBtn()
    {
        // Fills tiles in table order, so jobType_tf needs at least as many children as there are
        // job entries, or GetChild fails.
        int child = 0;
        foreach (var item in JsonDB.changejobDBDict.Values)
        {
            GameObject root = jobType_tf.GetChild(child).gameObject;
            UISprite sprite = root.GetComponent<UISprite>();
            if (sprite!=null)
            {
                sprite.spriteName = item._job_icon;
            }
            // The tile name becomes the job id that Init and OnSelectItem read back with
            // int.Parse.
            root.name = item._job_id.ToString();
            // Rewrites the talent label on every pass; SetUI later replaces it for the selected
            // job.
            SetJobTIP(item._job_talent);
            child++;
        }

        // Hides the tiles that no job entry filled.
        for (int i = child; i < jobType_tf.childCount; i++)
        {
            jobType_tf.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置职业 |换行
    /// </summary>
    /// <param name="str">天赋字符串</param>
    private void SetJobTIP(string str)
    {
        string[] _str = str.Split('|');
        string value = "";
        for (int i = 0; i < _str.Length; i++)
        {
            // Example: "a|b" gives "a    b    ", with a trailing gap after every part.
            value += _str[i] + "    ";
        }

        jobTip_lbl.text = value;
    }

    /// <summary>
    /// 点击技能Item
    /// </summary>
    private void OnClickSkillItem(object param)
    {
        // The message payload is the clicked skillItemView itself.
        var skillItemView = param as skillItemView;
        int skillId = skillItemView.GetId();
        string skillName = skillItemView.GetName();
        skilldef_descDB _db = JsonDB.Get_skilldef_descDB(skillId);
        // If no description row exists, the labels keep their previous text, but the tip still
        // toggles.
        if (_db != null)
        {
            desc_lbl.text = _db._desc;
            skillName_lbl.text = skillName;
        }

        // Clicking the same icon again hides the tip, because CheckClick ignores hits on that
        // icon.
        skillTip_go.SetActive(!skillTip_go.activeSelf);

        // 去除协程
        if (co != null)
            StopCoroutine(co);
        // Hands the icon's frame object to the watcher, so a click on it is not treated as outside
        // the tip.
        co = StartCoroutine(CheckClick(skillItemView.kuang_go));
    }

    # region unity主反射函数
    private void Awake()
    {
        // Must come before Init, which parses the tile names set here.
        CreateJobBtn();
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(right_go).onClick = RightClick;
        UIEventListener.Get(sure_go).onClick = SureClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        MsgDispatch.AddListener("SeitchSkillItemClick", OnClickSkillItem);
        // Both listeners are removed in OnDestroy, so the dispatcher stops calling into this panel
        // once it is destroyed.
        MsgDispatch.AddListener("SwichJobSkillCost", Result_skillConst);
    }

    private void Result_skillConst(object param)
    {
        if (param == null)
            return;
        // A payload of any other type leaves result null.
        result = param as Misc.s_c_changeJob_skill_cost;
        OnClickSureBtn();
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("SeitchSkillItemClick", OnClickSkillItem);
        MsgDispatch.RemoveListener("SwichJobSkillCost", Result_skillConst);
    }
    #endregion

    // 逻辑初始化方法
    override public void Init(object param)
    {
        mSex = Global.mInterClient.mMainCharacter.mGender;
        // Takes a model handle for model_tf, which ShowModle later loads clothes into.
        ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        // 默认选择自身职业 
        int cout = 0;
        // 添加单击消息
        for (int i = 0; i < jobType_tf.childCount; i++)
        {
            UIEventListener.Get(jobType_tf.GetChild(i).gameObject).onClick = OnSelectItem;
            // Every child name must parse as an integer, hidden tiles included. A match only
            // counts if the tile is active, and with no match cout stays 0, so the first tile is
            // chosen.
            if (int.Parse(jobType_tf.GetChild(i).gameObject.name) == Global.mInterClient.mMainCharacter.mJob && jobType_tf.GetChild(i).gameObject.activeSelf == true)
                cout = i;
        }
        // Only the first Init picks a default; later calls keep the job the player already
        // selected.
        if (mJob == 0)
        {
            OnSelectItem(jobType_tf.GetChild(cout).gameObject);
        }
    }

    /// <summary>
    /// 点击技能描述以外的区域时隐藏描述
    /// </summary>
    IEnumerator CheckClick(GameObject button)
    {
        // Ends once the tip is hidden, whether by this loop or by another click on the icon.
        while (skillTip_go.activeSelf)
        {
            // Waits one frame per pass, so the click that opened the tip is not read here.
            yield return 1;
            bool isHide = false;
            // A mouse release or the end of a single touch counts as a click.
            if (Input.GetMouseButtonUp(0) || (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {
                Ray ray;
                if (Input.GetMouseButtonUp(0))
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                }
                else
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                }
                RaycastHit hit;
                // Only colliders on the NGUI layer are tested.
                if (Physics.Raycast(ray, out hit, 100000000, 1 << LayerMask.NameToLayer("NGUI")))
                {
                    // Hits on the tip box or on the icon's frame keep the tip open.
                    if (hit.collider.gameObject != box_go.gameObject && hit.collider.gameObject != button)
                    {
                        isHide = true;
                    }
                }
                else
                {
                    // A click that hits no UI at all also hides the tip.
                    isHide = true;
                }
            }
            if (isHide)
            {
                // Waits one more frame before hiding.
                yield return 1;
                GameObjectExpand.AFHide(skillTip_go);
            }
        }
    }

    /// <summary>
    /// 选择按钮时触发
    /// </summary>
    private void OnSelectItem(GameObject go)
    {
        // 数据
        int job = int.Parse(go.name);
        // Clicking the tile that is already selected does nothing.
        if (mJob == job)
        {
            return;
        }
        mJob = job;
        isMyJob = mJob == Global.mInterClient.mMainCharacter.mJob;

        // 选中效果
        select_tf.SetParent(go.transform); //改变parent，自动更正坐标位置
        // After reparenting, a zero local position centres the highlight on the tile.
        select_tf.localPosition = Vector3.zero;

        // 刷新一次需要更新的ui
        SetBtn();
        // SetBtn above and these calls read mJob and isMyJob, so both must be set first.
        SetPrice();
        RefreshShowModel();
        SetUI();
    }

    /// <summary>
    /// 设置UI
    /// </summary>
    private void SetUI()
    {
        // If there is no table row for the job, the info, stars and skills keep the previous job's
        // values.
        changejobDB _db = JsonDB.Get_changejobDB(mJob);
        if (_db != null)
        {
            job_spr.spriteName = _db._job_name;
            typeIcon_spr.spriteName = _db._job_features;
            // Example: "a|b" gives " a b".
            string[] str = _db._job_talent.Split('|');
            string value = "";
            for (int i = 0; i < str.Length; i++)
            {
                value += " " + str[i];
            }
            jobTip_lbl.text = value;
            jobDesp_lbl.text = _db._desc;
            // Expects at least three integers, such as "3|2|1" for harm 3, survival 2 and control
            // 1; fewer fields make the parse fail.
            string[] scoreArr = _db._score.Split('|');
            int harm = int.Parse(scoreArr[0]);
            int survival = int.Parse(scoreArr[1]);
            int control = int.Parse(scoreArr[2]);

            SetStar(harm_tf, harm);
            SetStar(survival_tf, survival);
            SetStar(control_tf, control);
            // Skill ids are '|' separated, with one icon per id.
            CreateSkillItem(_db._skill);
        }
    }

    /// <summary>
    /// 创建技能图标
    /// </summary>
    private void CreateSkillItem(string str)
    {
        string[] arrStr = str.Split('|');
        for (int i = 0; i < arrStr.Length; i++)
        {
            skillItemView item;
            // Example: with 4 pooled icons and 3 ids, the first 3 are reused and shown, and the
            // 4th is hidden below.
            if (i < itemList.Count)
            {
                item = itemList[i];
                GameObjectExpand.AFShow(item.gameObject);
            }
            else
            {
                // New icons are created only when the pool is too small.
                item = Global.AddWidget<skillItemView>(skillParent_tf, skillItem_pref);
                itemList.Add(item);
            }
            item.SetInfo(arrStr[i]);
        }

        for (int i = arrStr.Length; i < itemList.Count; i++)
        {
            GameObjectExpand.AFHide(itemList[i].gameObject);
        }
    }

    // 设置杀伤力 强度
    private void SetStar(Transform parent, int num)
    {
        // Example: with 5 children and num 3, children 0 to 2 get the filled sprite and 3 to 4 the
        // other sprite.
        for (int i = 0; i < parent.childCount; i++)
        {
            UISprite sprite = parent.GetChild(i).gameObject.GetComponent<UISprite>();
            if (i < num)
            {
                sprite.spriteName = "img_jszz_xj";
            }
            else
            {
                sprite.spriteName = "img_jszz_xj1";
            }
        }
    }

    # region set数据及刷新Ui
    /// <summary>
    /// 刷新职业模型
    /// </summary>
    private void RefreshShowModel()
    {
        ShowModle();
    }

    /// <summary>
    /// 设置花费
    /// </summary>
    private void SetPrice()
    {
        // The config value must be a plain integer, or int.Parse throws.
        needPrice = int.Parse(Global.GetGlobalConfig("change_job_cost"));
        price_lbl.text = needPrice.ToString();
        priceIcon_spr.spriteName = "19009";
    }

    /// <summary>
    /// 设置按钮切换 当前职业与转职职业
    /// </summary>
    private void SetBtn()
    {
        string value = Global.GetTip("BTN_JOB");
        if (isMyJob)
        {
            value = Global.GetTip("MIEN_BTN_JOB");
        }
        // Greyed when the selected job is the current one; the click handler still runs.
        Global.SetGrey(sure_go.GetComponent<UISprite>(), sureBtn_lbl, isMyJob);
        sureBtn_lbl.text = value;
    }

    // Model 当前模型
    private void ShowModle()
    {
        LoggerHelper.Debug("mPreJob---> mPreJob:" + mJob + "  mSex:" + mSex);

        // Example: mJob 101 gives 1, which selects the '|' separated row at index 1 in the model
        // config.
        int tempJojb = mJob % 100;
        if (mJob == 0)
        {
            return;
        }
        PlayerSculptParam data = new PlayerSculptParam();
        string str = Global.GetGlobalConfig("CHANGEJOB_MODEL_CONFIG");
        bool isParseSuccessed = false;
        if (!string.IsNullOrEmpty(str))
        {
            string[] _array = str.Split('|');
            if (tempJojb < _array.Length)
            {
                string[] row = _array[tempJojb].Split(';');
                // A row needs at least three ';' separated integers: cloth, wing and weapon, in
                // that order.
                if (row.Length >= 3)
                {
                    data.clothID = int.Parse(row[0]);
                    data.wingID = int.Parse(row[1]);
                    data.lWeaponID = int.Parse(row[2]);
                    isParseSuccessed = true;
                }
            }
        }
        // A missing config, an index past the end or a short row falls back to the fixed ids
        // below.
        if (!isParseSuccessed)
        {
            LoggerHelper.Info("杂项表CHANGEJOB_MODEL_CONFIG转职时装格式错误！将使用代码设置的时装61001翅膀37043武器51001！", null, true);
            data.clothID = 61001;
            data.wingID = 37043;
            data.lWeaponID = 51001;
        }
        data.job = mJob;
        // For these two job and gender pairs the gender is swapped to the other value; every other
        // pair keeps mSex.
        if (mSex == 200 && mJob == 101)
        {
            data.gender = 201;
        }
        else if (mSex == 201 && mJob == 100)
        {
            data.gender = 200;
        }
        else
        {
            data.gender = mSex;
        }
        data.defaultAni = (int)EntityAnimationEnum.AniIndex.IDLE;
        data.centerSprite = model_tf.GetComponent<UISprite>();
        data.modelLoadAction = ModelLoadCallback;
        data.systemUId = 1181;
        ui3DModel.LoadClothModel(data);
    }

    private void ModelLoadCallback(int id)
    {
        CameraShakeEffectManager.Instance.EndHorizontalShake("CreateCharacter");
        CameraShakeEffectManager.Instance.EndVerticalShake("CreateCharacter");
        // The shake value is 1 + (mJob % 100) * 2 + mSex % 100; for example, mJob 101 and mSex 201
        // give 1 + 2 + 1 = 4.
        CameraShakeEffectManager.Instance.DoShake((1 + mJob % 100 * 2 + mSex % 100), "CreateCharacter");
    }
    #endregion
}
