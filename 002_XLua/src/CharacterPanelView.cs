/*
 * Drives the create-character screen: a nation step, then a job, sex and name step, ending in a
 * create request to the server. Awake wires clicks and message handlers, then OnAwake loads a
 * scene effect. That effect's callback, LoadCreateModel, picks a random nation and, once asset
 * dependencies are preloaded, a random allowed job and sex. Job and sex changes flow through
 * ChangePreJob and SetSexFun, which update the buttons, title, description, voice, displayed model
 * and a random name. CreatRole_Click sends the shared state mPreJob, mSex and MNation, and the
 * reply arrives as message 6 in Process_CREATE_CHARACTER.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class CharacterPanelView : MonoBehaviour
{
    Coroutine cc;
    public Vector3 camPos;
    /// <summary>
    /// Effect that LoadEffectSelect loads onto selectEff_tf once the mask is hidden.
    /// </summary>
    private string effectName = "jytx_careerchoice_effect";
    public UIInput inputName;
    public GameObject camera_go;
    /// <summary>
    /// Last name built by SetRandomName; the same text is also written into inputName.
    /// </summary>
    private string randomName = "";
    /// <summary>
    /// Counts dependency-preload callbacks in loadDependencyOK; reset to 0 when all have arrived,
    /// or when they were already loaded on an earlier visit.
    /// </summary>
    private int loadModeNum = 0;
    private GameObject manGo_eff;
    private GameObject womanGo_eff;
    /// <summary>
    /// CreatJob ignores clicks while this is true; ModelLoadCallback only reads it.
    /// </summary>
    private bool isCamMoving = false;
    private int mNation = 1; // 默认初始国家选择 魏国

    public UISprite btnEff_spr;

    public GameObject selectNation_go;
    public GameObject createRole_go;
    public GameObject weiNation_go;
    public GameObject shuNation_go;
    public GameObject wuNation_go;
    public GameObject mangNation_go;
    public Transform nationSelect_tf;

    public GameObject giftBox_go;
    public GameObject giftShow_go;
    public UIScrollView giftItem_sv;
    public Transform giftItem_tf;
    public UILabel desc2_lbl;
    public Transform selectEff_tf;
    public GameObject job_105_go;
    public GameObject job_104_go;
    public GameObject job_102_go;
    public GameObject job_100_go;
    public GameObject job_103_go;
    public GameObject job_101_go;
    public GameObject input_go;
    public Transform effect_tf;
    public Transform mapEffect_tf;

    public UIPanel ui_panel;
    public GameObject boy_go;
    public GameObject girl_go;
    public GameObject return_go;
    public UISprite icon_105_spr;
    public UILabel name_105_lbl;
    public Transform select_tf;
    public UISprite icon_104_spr;
    public UILabel name_104_lbl;
    public UISprite icon_102_spr;
    public UILabel name_102_lbl;
    public UISprite icon_100_spr;
    public UILabel name_100_lbl;
    public UISprite icon_103_spr;
    public UILabel name_103_lbl;
    public UISprite icon_101_spr;
    public UILabel name_101_lbl;
    public UILabel name_lbl;
    public GameObject random_go;
    public GameObject type1_go;
    public UILabel type1_lbl;
    public GameObject type2_go;
    public UILabel type2_lbl;
    public UISprite titleSpr_spr;
    public UILabel desc_lbl;
    public GameObject nation_go;
    public GameObject l_go;
    public GameObject r_go;
    public GameObject gift_go;
    public UISprite nation_spr;
    public GameObject create_go;
    public GameObject mask_go;
    public Transform progress_tf;
    public UISprite fg_spr;
    public Transform proEffect_tf;
    public UISprite huoXingEffSpr;
    /// <summary>
    /// Job buttons whose GameObject names are their job ids as text, e.g. "102";
    /// InitSettingSelectButtonsState parses the name to decide visibility.
    /// </summary>
    public GameObject[] _jobSprite;
    public GameObject[] jobLeftObjs;
    public Transform model_tf;
    public const string huoXingEffName = "k6_jiemian_huoxing_effect_ui";
    /// <summary>
    /// Only these ids can pass SelectJobBtnIsShow, so 104 and 105 stay hidden and are never drawn
    /// at random, even when the config lists them.
    /// </summary>
    private int[] jobIdList = new int[] { 100, 101, 102, 103 };     //职业显示列表
    /// <summary>
    /// Order matters: index 0 controls boy_go and index 1 controls girl_go in
    /// InitSettingSelectSexButtonsState, and the first shown entry becomes the default sex.
    /// </summary>
    private int[] sexIdList = new int[]{ 200, 201 };     //性别编号列表

    private LoginController loginController;
    private Dictionary<int, UtilJobParam> jobDic = new Dictionary<int, UtilJobParam>();
    private List<UIEffectNode> uIEffectNodes = new List<UIEffectNode>();
    /// <summary>
    /// Maps each job id to its button, filled once by SetSelectDic; ChangePreJob only moves the
    /// selection marker for ids found here.
    /// </summary>
    private Dictionary<int, GameObject> selectTfDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// Built lazily by the MNation setter from CREATE_ROLE_COUNTRY_AWARD and not rebuilt once it
    /// holds entries; keyed by the first field of each gift entry.
    /// </summary>
    private Dictionary<int, List<UtilItemParam>> giftDic = new Dictionary<int, List<UtilItemParam>>();
    /// <summary>
    /// Maps a clothing resource id, as text, to the model instantiated under model_tf; ShowMode and
    /// CreateRoleCompleted leave only the chosen one visible.
    /// </summary>
    private Dictionary<string, GameObject> modelDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// 0 means no job is chosen yet; ChangePreJob compares against it to skip repeated selections,
    /// and ShowMode draws nothing while it is 0.
    /// </summary>
    private int mPreJob = 0;
    /// <summary>
    /// 0 until a sex is chosen, then 200 or 201 as in sexIdList; InitSettingSelectSexButtonsState
    /// sets it back to 0 when neither sex is allowed for the job.
    /// </summary>
    private int mSex = 0;
    /// <summary>
    /// Setting the nation also refreshes the gift list under giftItem_tf; the four nation click
    /// handlers and LClick/RClick all go through this setter.
    /// </summary>
    public int MNation
    {
        get { return mNation; }
        set
        {
            mNation = value;
            // The gift list is chosen by the nation's state from Global.NationStateDic, not by the
            // nation id itself; a nation missing from that dictionary uses state 0.
            int sta = 0;
            if (Global.NationStateDic.ContainsKey(mNation))
            {
                sta = Global.NationStateDic[MNation];
            }
            GameObjectExpand.AFHide(giftShow_go);
            // Each '|' entry has the form "key;itemTypeId;count", e.g. "1;3001;5" adds an item of
            // type 3001 with count 5 under key 1. An entry with fewer than three fields, or with a
            // non-integer field, makes the indexing or int.Parse throw.
            if (giftDic.Count == 0)
            {
                string[] giftList = Global.GetGlobalConfig("CREATE_ROLE_COUNTRY_AWARD").Split('|');
                string[] idNumList;
                if (giftList.Length > 0)
                {
                    for (int i = 0; i < giftList.Length; i++)
                    {
                        idNumList = giftList[i].Split(';');
                        UtilItemParam param = new UtilItemParam();
                        param.mTypeID = int.Parse(idNumList[1]);
                        param.mZipNum = int.Parse(idNumList[2]);
                        param.ShowItemName = true;
                        param.mParent = giftItem_tf;
                        param.mLocalScale = new Vector3(0.73f, 0.73f, 0.73f);
                        int nationId = int.Parse(idNumList[0]);
                        if (!giftDic.ContainsKey(nationId))
                        {
                            giftDic[nationId] = new List<UtilItemParam>();
                        }
                        giftDic[nationId].Add(param);
                    }
                }
            }
            // Hides every existing item view first, so items from the previous nation do not
            // remain when the new list is shorter.
            for (int i = 0; i < giftItem_tf.childCount; i++)
            {
                giftItem_tf.GetChild(i).gameObject.SetActive(false);
            }
            if (giftDic.ContainsKey(sta))
            {
                for (int i = 0; i < giftDic[sta].Count; i++)
                {
                    UtilItemParam param = new UtilItemParam();
                    param = giftDic[sta][i];
                    // Existing child views are reused in order; items beyond the current child
                    // count go to Global.uiMsgReceive.CreatPubItem, with giftItem_tf set as the
                    // parameter's parent.
                    if (i < giftItem_tf.childCount)
                    {
                        giftItem_tf.GetChild(i).gameObject.SetActive(true);
                        giftItem_tf.GetChild(i).gameObject.GetComponent<PubItemView>().Create(param);
                    }
                    else
                    {
                        Global.uiMsgReceive.CreatPubItem(param);
                    }
                }
                // Re-lays out the grid after children are shown or added; nothing is repositioned
                // when the state has no gifts.
                giftItem_tf.GetComponent<UIGrid>().Reposition();
            }
        }
    }
    private int serverID = 0;
    /// <summary>
    /// Voice id last played by PlaySoundRole, kept so that StopSound can stop it before the next
    /// voice starts.
    /// </summary>
    private int soundIndex = 0;

    /// <summary>
    /// 选择职业
    /// </summary>
    /// <param name="param"></param>
    void CreatJob(object param)
    {
        // Clicks are dropped while the camera is moving; param must be a boxed int, or the cast
        // below throws.
        if (isCamMoving)
        {
            return;
        }
        int tempPreJob = (int)param;
        PlaySound();
        // The click sound plays even when the same job is chosen again, but ChangePreJob is then
        // skipped.
        if (mPreJob != tempPreJob)
        {
            ChangePreJob(tempPreJob);
        }
    }

    /// <summary>
    /// Starts the selection flow at once by calling loadJsonDone with no data; that method reads
    /// neither argument.
    /// </summary>
    void CheckJson()
    {
        loadJsonDone(null, null);
    }

    /// <summary>
    /// 获取显示的职业列表
    /// </summary>
    /// <returns>响应的职业列表</returns>
    List<int> GetShowJobList()
    {
        // Collects each job id from field index 3 of the '|'-separated CREATE_ROLE_MODEL_CONFIG
        // entries, in config order and without duplicates. Entries with fewer than four ';'
        // fields, or with a non-integer id, are skipped, and an empty config gives an empty list.
        // For "a;b;c;102|a;b;c;102|a;b;c;100" the result is [102, 100].
        List<int> returnValue = new List<int>();
        string jobConfig = Global.GetGlobalConfig("CREATE_ROLE_MODEL_CONFIG"); //杂项表配置
        if (!string.IsNullOrEmpty(jobConfig))
        {
            string[] jobConfigList = jobConfig.Split('|');
            for (int i = 0; i < jobConfigList.Length; i++)
            { //配置信息内容编号
                if (i < jobConfigList.Length)
                {
                    string[] jobConfigItem = jobConfigList[i].Split(';');
                    if (jobConfigItem.Length >= 4)
                    {
                        int jobId = 0;
                        if (int.TryParse(jobConfigItem[3],out jobId))
                        {
                            if (!returnValue.Contains(jobId))
                            {
                                returnValue.Add(jobId);
                            }
                        }
                    }
                }
            }
        }

        return returnValue;
    }

    /// <summary>
    /// 根据显示列表判断职业按钮是否显示
    /// </summary>
    /// <param name="jobId">职业编号</param>
    /// <returns>是否显示</returns>
    bool SelectJobBtnIsShow(int jobId = 0)
    {
        // A job is shown only when the config lists it and it is also in jobIdList; e.g. 104 in
        // the config still gives false. The config is parsed again on every call.
        bool returnValue = false;
        List<int> showList = GetShowJobList();
        if (showList.Contains(jobId))
        { //jobId在配置表中是否存在
            for (int i = 0; i < jobIdList.Length; i++)
            {
                if (jobId == jobIdList[i])
                {
                    returnValue = true;
                    break;
                }
            }
        }
        return returnValue;
    }

    //随机显示职业
    private int GetRandomShowJobId()
    {
        // Draws at random from the configured jobs and removes each draw that fails
        // SelectJobBtnIsShow. The loop ends either on an allowed job or with 0 once the list is
        // used up; an empty config also returns 0.
        int returnValue = 0;
        List<int> showList = GetShowJobList(); //显示列表
        if (showList.Count > 0)
        {
            while (showList.Count > 0)
            {
                returnValue = showList[UnityEngine.Random.Range(0, showList.Count)];
                if (SelectJobBtnIsShow(returnValue))
                {
                    break;
                }
                else
                {
                    showList.Remove(returnValue);
                    if (showList.Count <= 0)
                    {
                        returnValue = 0;
                        break;
                    }
                }
            }
        }
        // Side effect: this sets mSex to the first allowed sex for the drawn job and, through
        // ChangePreJob, switches the whole screen to that job before the id is returned.
        InitSettingSelectSexButtonsState(returnValue);
        return returnValue;
    }

    //初始化职业按钮的状态
    private void InitSettingSelectButtonsState()
    {
        // Every button is hidden first; a button is shown again only when its name parses as an
        // allowed job id, so a button with a non-numeric name stays hidden.
        for (int i = 0; i < _jobSprite.Length; i++)
        {
            GameObjectExpand.AFHide(_jobSprite[i]);
            string spriteName = _jobSprite[i].name;
            int jobId = 0;
            if (int.TryParse(spriteName, out jobId) && SelectJobBtnIsShow(jobId))
            {
                GameObjectExpand.AFShow(_jobSprite[i]);
            }
        }
    }

    /// <summary>
    /// 获取显示的性别列表
    /// </summary>
    /// <returns>响应性别列表</returns>
    Dictionary<int, List<int>> GetShowSexList()
    {
        // Maps each allowed job (field 3) to the distinct sex ids in field 4 of its entries. A job
        // is added even when its entries have no usable sex field, so it can map to an empty list,
        // and SelectSexBtnIsShow then returns false for both sexes.
        Dictionary<int, List<int>> returnValue = new Dictionary<int, List<int>>();
        List<int> temp = new List<int>();
        string jobConfig = Global.GetGlobalConfig("CREATE_ROLE_MODEL_CONFIG"); //杂项表配置
        if (!string.IsNullOrEmpty(jobConfig))
        {
            string[] jobConfigList = jobConfig.Split('|');
            for (int i = 0; i < jobConfigList.Length; i++)
            { //配置信息内容编号
                if (i < jobConfigList.Length)
                {
                    string[] jobConfigItem = jobConfigList[i].Split(';');
                    if (jobConfigItem.Length >= 4)
                    {
                        int jobId = 0; //临时职业编号
                        if (int.TryParse(jobConfigItem[3], out jobId) && SelectJobBtnIsShow(jobId))
                        {
                            if (!returnValue.ContainsKey(jobId))
                            {
                                returnValue.Add(jobId, new List<int>());
                            }
                            if (jobConfigItem.Length >= 5)
                            {
                                int sexId = 0; //临时性别编号
                                if (int.TryParse(jobConfigItem[4], out sexId) && !returnValue[jobId].Contains(sexId))
                                {
                                    returnValue[jobId].Add(sexId);
                                }
                            }
                        }
                    }
                }
            }
        }
        return returnValue;
    }

    /// <summary>
    /// 获取职业幻化编号
    /// </summary>
    /// <returns>返回 职业ID_性别ID = 幻化编号</returns>
    Dictionary<string, int> GetPlayerJobHunHuanId()
    {
        // Keys are "jobId_sexId", taken from fields 3 and 4, and values come from field 5; e.g.
        // "x;y;z;100;201;7" gives "100_201" = 7. A later entry with the same key overwrites the
        // earlier value, and an entry whose sex does not parse leaves the key empty and is
        // skipped.
        Dictionary<string, int> returnValue = new Dictionary<string, int>();
        string jobConfig = Global.GetGlobalConfig("CREATE_ROLE_MODEL_CONFIG"); //杂项表配置
        if (!string.IsNullOrEmpty(jobConfig))
        {
            string[] jobConfigList = jobConfig.Split('|');
            foreach (var itemConfig in jobConfigList)
            { //配置信息内容编号
                string[] jobConfigItem = itemConfig.Split(';');
                if (jobConfigItem.Length >= 4)
                {
                    string key = "";
                    int jobId = 0; //临时职业编号
                    if (int.TryParse(jobConfigItem[3], out jobId) && SelectJobBtnIsShow(jobId))
                    {
                        if (jobConfigItem.Length >= 5)
                        {
                            int sexId = 0; //临时性别编号
                            if (int.TryParse(jobConfigItem[4], out sexId))
                            {
                                key = jobId.ToString() + "_" + sexId.ToString();
                            }
                            if (jobConfigItem.Length >= 6)
                            {
                                int qianghuaId = 0; //临时强化编号
                                if (int.TryParse(jobConfigItem[5], out qianghuaId) && !string.IsNullOrEmpty(key))
                                {
                                    if (returnValue.ContainsKey(key))
                                    {
                                        returnValue[key] = qianghuaId;
                                    }
                                    else
                                    {
                                        returnValue.Add(key, qianghuaId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return returnValue;
    }

    /// <summary>
    /// 根据显示列表判断性别按钮是否显示
    /// </summary>
    /// <param name="jobId">职业编号</param>
    /// <param name="sexId">性别编号</param>
    /// <returns>是否显示</returns>
    bool SelectSexBtnIsShow(int jobId = 0, int sexId = 200)
    {
        // True only when the config lists this sex for the job and the sex is also in sexIdList; a
        // job missing from the config gives false for every sex.
        bool returnValue = false;
        Dictionary<int, List<int>> showList = GetShowSexList();
        if (showList.ContainsKey(jobId) && showList[jobId].Contains(sexId))
        {
            for (int i = 0; i < sexIdList.Length; i++)
            {
                if (sexId == sexIdList[i])
                {
                    returnValue = true;
                    break;
                }
            }
        }
        return returnValue;
    }

    //初始化性别按钮的状态
    private void InitSettingSelectSexButtonsState(int jobId = 0)
    {
        // Holds the first sex, in sexIdList order, that is shown for the job; it stays 0 if
        // neither is shown, which leaves mSex at 0.
        int tempSexId = 0;
        for (int i = 0; i < sexIdList.Length; i++)
        {
            bool isShow = SelectSexBtnIsShow(jobId, sexIdList[i]);
            if (i == 0)
            {
                // A hidden boy button applies the same sprite and effect state as SetSexFun's 200
                // case, and the i == 1 branch applies the 201 state, so when both are hidden the
                // 201 state is what remains.
                if (!isShow)
                { //不显示
                    boy_go.GetComponent<UISprite>().spriteName = "img_cjnan2";
                    boy_go.GetComponent<UISprite>().MakePixelPerfect();
                    girl_go.GetComponent<UISprite>().spriteName = "img_cjnv1";
                    girl_go.GetComponent<UISprite>().MakePixelPerfect();
                    if (manGo_eff != null)
                    {
                        manGo_eff.SetActive(true);
                        womanGo_eff.SetActive(false);
                    }
                    GameObjectExpand.AFHide(boy_go);
                }
                else
                { //显示
                    GameObjectExpand.AFShow(boy_go);
                    if (tempSexId <= 0)
                    {
                        tempSexId = sexIdList[i];
                    }
                }
            }
            else if (i == 1)
            {
                if (!isShow)
                { //不显示
                    boy_go.GetComponent<UISprite>().spriteName = "img_cjnan1";
                    boy_go.GetComponent<UISprite>().MakePixelPerfect();
                    girl_go.GetComponent<UISprite>().spriteName = "img_cjnv2";
                    girl_go.GetComponent<UISprite>().MakePixelPerfect();
                    if (manGo_eff != null)
                    {
                        manGo_eff.SetActive(false);
                        womanGo_eff.SetActive(true);
                    }
                    GameObjectExpand.AFHide(girl_go);
                }
                else
                { //显示
                    GameObjectExpand.AFShow(girl_go);
                    if (tempSexId <= 0)
                    {
                        tempSexId = sexIdList[i];
                    }
                }
            }
        }
        // mSex is set before ChangePreJob, so SetSexFun, ShowMode and the voice use the sex that
        // matches the job. When this runs from ChangePreJob, mPreJob already equals jobId, so the
        // inner call returns at once and does not recurse.
        mSex = tempSexId;
        LoggerHelper.Debug("mPreJob---> mPreJob==2==" + mPreJob + "  mSex:" + mSex);
        ChangePreJob(jobId);
    }

    private void loadJsonDone(object json, object param)
    {
        // Random.Range with int bounds excludes the upper bound, so the starting nation is 1 to 4;
        // SelectNation routes it through the matching click handler.
        int index = UnityEngine.Random.Range(1, 5);
        SelectNation(index);

        // When dependencies were preloaded on an earlier visit, job and sex are picked at once.
        // Otherwise each preload in ABDPreNames reports to loadDependencyOK, which picks them
        // after the last callback.
        if (DisplayMap.CrtDependency)
        { //已经预加载了 则直接创建模型
            loadModeNum = 0;
            // GetRandomShowJobId already applies the job and mSex; SetSexFun then applies that sex
            // again, refreshing the voice, model and random name.
            GetRandomShowJobId();
            //随机性别
            SetSexFun(mSex);
        }
        else
        {
            if (GarteRel.NetLoaderMaster.ABDPreNames.Length > 0)
            {
                for (int i = 0; i < GarteRel.NetLoaderMaster.ABDPreNames.Length; i++)
                {
                    Global.netload.LoadABDependencyPre(AssetsManager.ab_dir + GarteRel.NetLoaderMaster.ABDPreNames[i], this.loadDependencyOK, false);
                }
            }
            else
            {
                // With nothing to preload, one call with true is enough: loadModeNum becomes 1,
                // which is at least the length 0.
                loadDependencyOK(true);
            }
        }
    }
    //更换角色说明
    void SetDesc(UtilJobParam param)
    {
        // param must not be null; its four texts fill the two type labels and the two description
        // labels.
        type1_lbl.text = param.mType1;
        type2_lbl.text = param.mType2;
        desc_lbl.text = param.mDesc1;
        desc2_lbl.text = param.mDesc2;
    }

    private void loadDependencyOK(bool success)
    {
        // A failed preload is logged but still counted, so the screen goes on once every callback
        // has arrived, whatever the outcome.
        if (!success)
        {
            LoggerHelper.Error("!!! 预加载依赖图集错误");
        }
        loadModeNum++;
        if (loadModeNum >= GarteRel.NetLoaderMaster.ABDPreNames.Length)
        {
            DisplayMap.CrtDependency = true;
            loadModeNum = 0;
            // GetRandomShowJobId has already switched to the drawn job, so this outer ChangePreJob
            // sees the same id and returns at once.
            ChangePreJob(GetRandomShowJobId());
            LoggerHelper.Debug("mPreJob---> mPreJob==随机职业==mPreJob-->" + mPreJob);
        }
    }

    private void ChangePreJob(int job)
    {
        // Choosing the current job again does nothing. Otherwise mPreJob is set first and
        // InitSettingSelectSexButtonsState picks the sex; its own call back into ChangePreJob
        // returns early because the id now matches.
        if (mPreJob != job)
        {
            mPreJob = job;
            InitSettingSelectSexButtonsState(job);
        }
        else
        {
            return;
        }

        // Jobs without a registered button, such as 0, skip the marker move but still refresh sex,
        // title and description.
        if (selectTfDic.ContainsKey(job))
        {
            ChangeJob(selectTfDic[job]);
        }
        SetCharSexShowSprite();
        SetJobUI();
        SetDesc(Global.GetJobParam(mPreJob)); //描述内容
    }

    //职业性别界面
    private void SetCharSexShowSprite()
    {
        // Applies the current sex again, which also replays the voice, updates the model and draws
        // a new random name, replacing any name the player typed.
        SetSexFun(mSex);
    }

    void SetJobUI()
    {
        // Ids outside 100-105, including 0, leave the previous title sprite in place before it is
        // resized.
        switch (mPreJob)
        {
            case 100: // 战士
                titleSpr_spr.spriteName = "img_cj_wz1";
                break;
            case 101: // 妖女
                titleSpr_spr.spriteName = "img_cj_yn1";
                break;
            case 102: // 巨弓
                titleSpr_spr.spriteName = "img_cj_ql1";
                break;
            case 103: // 箭士
                titleSpr_spr.spriteName = "img_cj_qs1";
                break;
            case 104:
                titleSpr_spr.spriteName = "img_cj_jsbs1";
                break;
            case 105:
                titleSpr_spr.spriteName = "img_cj_jsbs2";
                break;

        }
        titleSpr_spr.MakePixelPerfect();
    }

    //切换职业
    private void ChangeJob(GameObject go)
    {
        // Moves the shared selection marker under the chosen button and centres it there.
        select_tf.SetParent(go.transform);
        TransformExpand.AFSetXYZ(select_tf, 0, 0, 0);
        foreach (var item in selectTfDic)
        {
            // Each button's icon child is found by a name built from "icon_", the job id and
            // "|spr". The selected button gets the "2" sprite variant and the others get "1"; the
            // second background is hidden only on the selected button.
            string des = StringHelper.BuildString("icon_", item.Key, "|spr");
            Transform icon_tf = item.Value.transform.Find(des);
            bool isSelect = go == item.Value.gameObject;
            if (icon_tf != null)
            {
                icon_tf.GetComponent<UISprite>().spriteName = GetIconName(item.Key, isSelect);
                icon_tf.GetComponent<UISprite>().MakePixelPerfect();
            }
            Transform btnBg_tf = item.Value.transform.Find("btnBg2");
            if (btnBg_tf != null)
            {
                btnBg_tf.gameObject.SetActive(!isSelect);
            }
        }
    }

    private string GetIconName(int job, bool select)
    {
        // Suffix "2" means selected and "1" means not, and the job's prefix is inserted in front;
        // e.g. job 102 when selected gives "img_cjzygong2". Jobs 104 and 105 get no prefix and
        // return just "1" or "2".
        string returnValue = select ? "2" : "1";
        switch (job)
        {
            case 100: // 战士
                returnValue = returnValue.Insert(0, "img_cjzychanzhang");
                break;
            case 101: // 妖女
                returnValue = returnValue.Insert(0, "img_cjzyyaoqin");
                break;
            case 102: // 巨弓
                returnValue = returnValue.Insert(0, "img_cjzygong");
                break;
            case 103: // 箭士
                returnValue = returnValue.Insert(0, "img_cjzyjian");
                break;
        }
        return returnValue;
    }

    //注册职业图标点击事件
    private void SetSelectDic()
    {
        // Dictionary.Add throws on a duplicate key, so this must run only once per instance;
        // OnAwake is its only caller here.
        selectTfDic.Add(100, job_100_go);
        selectTfDic.Add(101, job_101_go);
        selectTfDic.Add(102, job_102_go);
        selectTfDic.Add(103, job_103_go);
        selectTfDic.Add(104, job_104_go);
        selectTfDic.Add(105, job_105_go);
        //国家按钮
        Transform weiNationTf = weiNation_go.transform.Find("1");
        // Each nation button's child is named by its nation number. That name, converted with
        // AFToInt, is looked up in Global.NationStateDic, and the child is active only when the
        // state is 1. A child whose nation is missing from the dictionary keeps its current state
        // and gets no click handler.
        if (weiNationTf != null && Global.NationStateDic.ContainsKey(((weiNationTf.name).AFToInt())))
        {
            weiNationTf.gameObject.SetActive(Global.NationStateDic[(weiNationTf.name).AFToInt()] == 1);
            UIEventListener.Get(weiNationTf.gameObject).onClick = GiftClick;
        }
        Transform shuNationTf = shuNation_go.transform.Find("2");
        if (shuNationTf != null && Global.NationStateDic.ContainsKey((shuNationTf.name).AFToInt()))
        {
            shuNationTf.gameObject.SetActive(Global.NationStateDic[(shuNationTf.name).AFToInt()] == 1);
            UIEventListener.Get(shuNationTf.gameObject).onClick = GiftClick;
        }
        Transform wuNationTf = wuNation_go.transform.Find("3");
        if (wuNationTf != null && Global.NationStateDic.ContainsKey((wuNationTf.name).AFToInt()))
        {
            wuNationTf.gameObject.SetActive(Global.NationStateDic[(wuNationTf.name).AFToInt()] == 1);
            UIEventListener.Get(wuNationTf.gameObject).onClick = GiftClick;
        }
        Transform mangNationTf = mangNation_go.transform.Find("4");
        if (mangNationTf != null && Global.NationStateDic.ContainsKey((mangNationTf.name).AFToInt()))
        {
            mangNationTf.gameObject.SetActive(Global.NationStateDic[(mangNationTf.name).AFToInt()] == 1);
            UIEventListener.Get(mangNationTf.gameObject).onClick = GiftClick;
        }
    }

    private void OnAwake()
    {
        // Starts on the nation step, with the create step hidden.
        GameObjectExpand.AFHide(createRole_go);
        GameObjectExpand.AFShow(selectNation_go);

        MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, true);
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_PROGRESS, -1, false);
        GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用CharacterPanelView方法OnAwake");
        inputName.defaultText = Global.GetTip("c_1");//请输入角色名称
        // SetSelectDic must run before anything calls ChangePreJob, because the marker move looks
        // jobs up in selectTfDic.
        SetSelectDic();
        InitSettingSelectButtonsState();

        AddAniControl();
        ResetCreat();
        SetRandomName();
        // Loading the scene effect comes last; its callback, LoadCreateModel, carries on the flow,
        // including the random nation and job.
        LoadMapModel();
    }

    private void LoadMapModel()
    {
        GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用CharacterPanelView方法LoadMapModel");
        // The asset load is asynchronous; the random selection and everything after it wait for
        // LoadCreateModel.
        Global.netload.LoadGameAsset("cj_k7_cj", LoadCreateModel, "create_role_effect", "createeffects", false, true, GarteRel.StaticData.SourceLoderType.MAP);
    }

    void ResetCreat()
    {
        // Clears the job so the next ChangePreJob is not treated as a repeat, and empties the
        // name; SetRandomName, called right after in OnAwake, may fill it again.
        mPreJob = 0;
        serverID = 0;
        inputName.label.text = inputName.value = "";
        InitSettingSelectButtonsState();
    }

    /// <summary>
    /// 角色光效环
    /// </summary>
    public void LoadCreateModel(object retVal, object param)
    {
        GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用CharacterPanelView方法LoadCreateModel");
        UnityEngine.Debug.Log("LoadCreateModel------------>> ok");
        GameObject model = (GameObject)retVal;
        string name = (string)param;
        // A missing asset is only logged; the screen still goes on, just without the effect under
        // effect_tf.
        if (retVal != null)
        {
            GameObject go = UnityEngine.Object.Instantiate(model);
            go.transform.parent = effect_tf;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
        else
        {
            LoggerHelper.Error("LoadCreateModel Error!!!\n");
        }
        // CheckJson starts the random nation and job selection; after that the progress bar and
        // background are hidden, and DelayHideMask fades the panel in.
        CheckJson();

        MsgDispatch.SendMsg(LocalMsgType.HIDE_PROGRESS, null, false);
        MsgDispatch.SendMsg(LocalMsgType.HIDEBG, null, true);
        StartCoroutine(DelayHideMask());
        GameTimeWatchLog.GameStartGameToRoleWatchPrint("调用CharacterPanelView方法HIDEBG");
        GameTimeWatchLog.GameStartGameToRoleWatchStop();
    }

    private void LoadHuoXingEffect()
    {
        // Loads the named UI effect, centred on and parented to huoXingEffSpr; its completion
        // callback does nothing.
        UIEffectParam effectParam = new UIEffectParam();
        effectParam.effectName = huoXingEffName;
        effectParam.uiCenterSprite = huoXingEffSpr;
        effectParam.parentTf = huoXingEffSpr.transform;
        effectParam.loadDoneAction = go => { };
        UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    private void LoadMapEffectDone(object retValue, object param)
    {
        // A null result is ignored; otherwise one copy is placed under mapEffect_tf with its
        // transform reset.
        if (retValue == null)
        {
            return;
        }
        GameObject go = UnityEngine.Object.Instantiate(retValue as GameObject);
        go.transform.parent = mapEffect_tf;
        TransformExpand.AFReset(go.transform);
    }
    IEnumerator DelayHideMask()
    {
        // After the cached wait, the mask is removed, the selection marker is shown, and the panel
        // alpha is tweened from its current value to 1 over one second.
        yield return WaitForSecondsCache.WaitForSeconds_03;
        GameObjectExpand.AFHide(mask_go);
        GameObjectExpand.AFShow(select_tf.gameObject);
        DOTween.To(() => { return ui_panel.alpha; }, (x) => { ui_panel.alpha = x; }, 1f, 1.0f);
        LoadEffectSelect();
        MsgDispatch.SendMsg(LocalMsgType.HIDEBG, true, true);
    }

    void AddAniControl()
    {
        // Cleared first because Add throws on duplicate keys when the screen is opened again. Keys
        // are job * 1000 + sex, e.g. job 102 with sex 201 gives 102201, mapped to "ani102201";
        // only jobs 100-103 are listed.
        DisplayGround.createCharacterAniContr.Clear();
        DisplayGround.createCharacterAniContr.Add(100200, "ani100200");
        DisplayGround.createCharacterAniContr.Add(100201, "ani100201");
        DisplayGround.createCharacterAniContr.Add(101200, "ani101200");
        DisplayGround.createCharacterAniContr.Add(101201, "ani101201");
        DisplayGround.createCharacterAniContr.Add(102200, "ani102200");
        DisplayGround.createCharacterAniContr.Add(102201, "ani102201");
        DisplayGround.createCharacterAniContr.Add(103200, "ani103200");
        DisplayGround.createCharacterAniContr.Add(103201, "ani103201");
    }

    private void SetSexFun(object param)
    {
        // param must be a boxed int. Only 200 and 201 change the sex sprites; any other value,
        // including 0, still goes on to voice, model and name.
        mSex = (int)param;
        LoggerHelper.Debug("mPreJob---> mPreJob==1==" + mPreJob + "  mSex:" + mSex);
        switch (mSex)
        {
            case 200:
                boy_go.GetComponent<UISprite>().spriteName = "img_cjnan2";
                boy_go.GetComponent<UISprite>().MakePixelPerfect();
                girl_go.GetComponent<UISprite>().spriteName = "img_cjnv1";
                girl_go.GetComponent<UISprite>().MakePixelPerfect();
                if (manGo_eff != null)
                {
                    manGo_eff.SetActive(true);
                    womanGo_eff.SetActive(false);
                }
                break;
            case 201:
                boy_go.GetComponent<UISprite>().spriteName = "img_cjnan1";
                boy_go.GetComponent<UISprite>().MakePixelPerfect();
                girl_go.GetComponent<UISprite>().spriteName = "img_cjnv2";
                girl_go.GetComponent<UISprite>().MakePixelPerfect();
                if (manGo_eff != null)
                {
                    manGo_eff.SetActive(false);
                    womanGo_eff.SetActive(true);
                }
                break;
        }
        // Voice, model and name are refreshed on every call, even when the sex did not change, so
        // a name the player typed is replaced.
        PlaySoundRole();
        ShowMode();
        SetRandomName();
    }

    // 随机名字
    private void SetRandomName()
    {
        // Does nothing while the name table is empty, leaving the current name in place.
        if (JsonDB.name_libraryDBDict.Count > 0)
        {
            string first_name = "";
            // The upper bound of Random.Range is exclusive, so ids 1 to Count are drawn; a lookup
            // that returns null leaves that half of the name empty.
            name_libraryDB p1 = JsonDB.Get_name_libraryDB(UnityEngine.Random.Range(1, JsonDB.name_libraryDBDict.Count + 1));
            if (p1 != null)
            {
                first_name = p1._t_first;
            }
            string last_name = "";
            name_libraryDB p2 = JsonDB.Get_name_libraryDB(UnityEngine.Random.Range(1, JsonDB.name_libraryDBDict.Count + 1));
            // First and last parts come from two independent draws; the male last part is used
            // only for sex 200, so 201 and 0 both use the female one.
            if (mSex == 200)
            {
                if (p2 != null)
                {
                    last_name = p2._t_malelast;
                }
            }
            else
            {
                if (p2 != null)
                {
                    last_name = p2._t_femalelast;
                }
            }
            randomName = first_name + last_name;
            inputName.label.text = inputName.value = randomName;
        }
    }

    public void ShowMode()
    {
        LoggerHelper.Debug("mPreJob---> mPreJob:" + mPreJob + "  mSex:" + mSex);
        LoggerHelper.Debug("mPreJob---> mPreJob==3==" + mPreJob + "  mSex:" + mSex);
        // Nothing is shown until a job is chosen.
        if (mPreJob == 0)
        { //非职业
            return;
        }
        int showNum = 0;
        // Picks the config entry index: 100 gives 0, 101 gives 1, and 102 gives 2 or 3 and 103
        // gives 4 or 5 by sex, since 200 % 200 = 0 and 201 % 200 = 1. Other jobs, such as 104,
        // fall back to index 0.
        switch (mPreJob)
        { //职业选择控制显示的模型（目前只区分职业需求）
            case 100: // 战士
                showNum = 0;
                break;
            case 101: // 妖女
                showNum = 1;
                break;
            case 102: // 巨弓
                showNum = mSex % 200 + 2;
                break;
            case 103: // 箭士
                showNum = mSex % 200 + 4;
                break;
        }
        PlayerSculptParam PlayerSculptParam = new PlayerSculptParam();
        string key = "";
        string jobConfig = Global.GetGlobalConfig("CREATE_ROLE_MODEL_CONFIG"); //杂项表配置
        bool isAddString = false;
        if (!string.IsNullOrEmpty(jobConfig))
        {
            string[] jobConfigList = jobConfig.Split('|');
            // Field 0 of that entry is the clothing id passed to Model3DLoader.GetClothResID
            // together with the sex; int.Parse throws if that field is not an integer.
            if (showNum < jobConfigList.Length)
            { //配置信息内容编号符合其下标
                string[] jobConfigItem = jobConfigList[showNum].Split(';');
                if (jobConfigItem.Length >= 3)
                {
                    int idKey = 0;
                    idKey = Model3DLoader.GetClothResID(int.Parse(jobConfigItem[0]), mSex, 0);
                    key = idKey.ToString();
                    isAddString = true;
                }
            }
        }
        // When the config is empty, too short for the index, or the entry has fewer than three
        // fields, clothing id 61001 is used instead.
        if (!isAddString)
        {
            LoggerHelper.Error("杂项表CREATE_ROLE_MODEL_CONFIG创角时装格式错误！将使用代码设置的时装61001翅膀37043武器51001！");
            int idKey = 0;
            idKey = Model3DLoader.GetClothResID(61001, mSex, 0);
            key = idKey.ToString();
        }
        // The wanted model is already visible, so nothing changes.
        if (modelDic.ContainsKey(key) && modelDic[key].activeSelf)
        {
            return;
        }

        // A cached model is shown and every other cached model hidden. An uncached one is loaded,
        // with the key passed as the callback parameter so CreateRoleCompleted can file it under
        // that key.
        if (modelDic.ContainsKey(key))
        {
            foreach (var item in modelDic)
            {
                if (item.Key.Equals(key))
                {
                    GameObjectExpand.AFHideShow(item.Value);
                }
                else
                {
                    GameObjectExpand.AFHide(item.Value);
                }
            }
        }
        else
        {
            Global.netload.LoadGameAsset(key, CreateRoleCompleted, key, "", false, true, GarteRel.StaticData.SourceLoderType.MAP);
        }
    }

    void CreateRoleCompleted(object retValue, object param)
    {
        // param is the resource key that ShowMode passed along with the load.
        string name = param as string;
        if (retValue == null)
        {
            LoggerHelper.Info("找不到模型资源：" + name, null, true);
            return;
        }
        // Each key is cloned only once, under model_tf on the CreateRole layer; later loads of the
        // same key reuse the cached copy.
        if (!modelDic.ContainsKey(name))
        {
            GameObject modelGo = Model3DLoader.Clone(retValue as GameObject, ModelLayer.Game, model_tf);
            TransformExpand.AFReset(modelGo.transform);
            Global.SetLayer(modelGo, "CreateRole");
            modelDic.Add(name, modelGo);
        }
        // Whichever load finishes shows its model and hides the rest, so with two loads in flight
        // the later callback decides what is visible.
        foreach (var item in modelDic)
        {
            if (item.Key.Equals(name))
            {
                GameObjectExpand.AFHideShow(item.Value);
            }
            else
            {
                GameObjectExpand.AFHide(item.Value);
            }
        }
    }
    void ModelLoadCallback(int id)
    {
        bool temp = isCamMoving;
        PlayShowEffect();
        // Ends any running shakes under the same tag, then starts a new one whose first argument
        // is 1 + (mPreJob % 100) * 2 + mSex % 100; e.g. job 102 with sex 201 gives 1 + 4 + 1 = 6.
        CameraShakeEffectManager.Instance.EndHorizontalShake("CreateCharacter");
        CameraShakeEffectManager.Instance.EndVerticalShake("CreateCharacter");
        CameraShakeEffectManager.Instance.DoShake(1 + mPreJob % 100 * 2 + mSex % 100,
            "CreateCharacter");
    }

    //交互，默认不显示编辑光标
    public void Name_Input()
    {
        // The limit is 20 by string length, or 40 counted with StringHelper.GetCharNum when
        // Global.IsVietnam() is true. Longer names are cut to the limit with the matching method;
        // e.g. a 25-character name in the default case keeps its first 20 characters.
        string newStr = inputName.value;
        int length = newStr.Length;
        int compareNum = 20;
        if (Global.IsVietnam())
        {
            length = StringHelper.GetCharNum(newStr); //采用新的计算中文字符方法
            compareNum = 40;
        }
        if (length > compareNum)
        {
            if (Global.IsVietnam())
            {
                newStr = StringHelper.SubCNstring(newStr, compareNum);
            }
            else
            {
                newStr = newStr.Substring(0, compareNum);
            }
        }
        inputName.label.text = inputName.value = newStr;
    }

    void LoadEffectSelect()
    {
        // Uses the UISprite on selectEff_tf as the effect's centre and parents the effect there.
        UIEffectParam effectParam = new UIEffectParam();
        effectParam.effectName = effectName;
        effectParam.uiCenterSprite = selectEff_tf.GetComponent<UISprite>();
        effectParam.parentTf = selectEff_tf;
        UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// 是否需要打开选择角色界面 use
    /// </summary>
    /// <returns>true 需要打开，false 不需要打开</returns>
    bool NeedOpenSelectRolePanel()
    {
        // True only when NEED_MORE_ROLES_NO converts to more than 1; a missing or empty value
        // gives false.
        bool returnValue = false;
        string roleNumStr = Global.GetGlobalConfig("NEED_MORE_ROLES_NO"); //满足多账号角色个数
        if (!string.IsNullOrEmpty(roleNumStr))
        {
            if (roleNumStr.AFToInt() > 1) //默认1个不会调出多账号界面（多创建一个角色）
            {
                returnValue = true;
            }
        }
        return returnValue;
    }

    private void Back_Click()
    {
        // Only swaps panels; job, sex, nation and name are all kept.
        GameObjectExpand.AFHide(createRole_go);
        GameObjectExpand.AFShow(selectNation_go);
    }

    //停止角色语音
    void StopSound()
    {
        // Stops the voice stored in soundIndex, which is the one most recently started.
        MsgDispatch.SendMsg(LocalMsgType.STOP_SOUND, soundIndex.ToString(), false);
    }
    //角色语音
    void PlaySoundRole()
    {
        // The previous voice is stopped before a new id is chosen from job and sex, with sex 200
        // taking the first id of each pair. For jobs outside 100-103, soundIndex is left as it
        // was, so the previous voice id is played again.
        StopSound();
        switch (mPreJob)
        {
            case 100:
                if (mSex == 200)
                {
                    soundIndex = 900;
                }
                else
                {
                    soundIndex = 901;
                }
                break;
            case 101:
                if (mSex == 200)
                {
                    soundIndex = 906;
                }
                else
                {
                    soundIndex = 907;
                }
                break;
            case 102:
                if (mSex == 200)
                {
                    soundIndex = 902;
                }
                else
                {
                    soundIndex = 903;
                }
                break;
            case 103:
                if (mSex == 200)
                {
                    soundIndex = 904;
                }
                else
                {
                    soundIndex = 905;
                }
                break;
        }
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, soundIndex.ToString(), false);
    }

    //选择国家
    void ChooseTheNation(object param)
    {
        // Message handler registered in AddListeners. The MNation setter refreshes the gift list
        // before the create step is shown.
        if (param == null) return;
        MNation = Convert.ToInt32(param);
        GameObjectExpand.AFShow(createRole_go);
        GameObjectExpand.AFHide(selectNation_go);
    }

    void Process_CREATE_CHARACTER(object param)
    {
        // param must be a Dictionary<string, object> whose values are boxed with exactly the types
        // cast below (int, string, long); unboxing to any other type throws. Result 100 means
        // success.
        Dictionary<string, object> ret = (Dictionary<string, object>)param;
        int result = (int)ret["result"];
        if (result == 100)
        {
            MsgDispatch.SendMsg(LocalMsgType.UPDATE_PROGRESS, 50, false);
            MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, true);
            MsgDispatch.SendMsg(LocalMsgType.DESTROY_MODE_UI, null, true);

            // Progress, background and UI teardown messages go out first; then the panel is closed
            // and managed loads are cleared, and only after that is the enter-game message sent
            // with the new role's name and id.
            UIManager.GetInstance().Close("characterpanel");
            Loader.Instance.ClearAllManaged(false);

            string resName = (string)ret["resname"];
            long ullRoleID = (long)ret["ullRoleID"];
            int country_id = (int)ret["country"];
            int job_id = (int)ret["job"];
            int gender_id = (int)ret["gender"];

            Dictionary<string, object> param1 = new Dictionary<string, object>();
            param1.Add("enterCharName", resName);
            param1.Add("enterCharUid", ullRoleID);
            
            MsgDispatch.SendMsg(LocalMsgType.USERENTERGAME, param1, true);

            GameHttpReportedManager._instance.ReportedCreateRoleLogEnd(ret);
            GameSdkManager._instance.ReportCreateRole(resName, ullRoleID);

            DisplayMap.mIsFirstInGame = true;
        }
        else
        {
            // Any other result is logged and shown as the tip GetErrorDesp chooses, and the screen
            // stays open.
            LoggerHelper.Error("创建角色失败!错误码：" + result);
            Global.Alert(GetErrorDesp(result));
        }
    }

    string GetErrorDesp(int error)
    {
        // The int is cast to ErrorCode, so values 0 to 3 select the specific tips, and every other
        // value, including 100, gets the generic tip.
        switch ((ErrorCode)error)
        {
            case ErrorCode.NameError:
                return Global.GetTip("mC_L_10825");
            case ErrorCode.NameDuplicate:
                return Global.GetTip("mC_L_10826");
            case ErrorCode.NumMax:
                return Global.GetTip("mC_L_10827");
            case ErrorCode.NumberisLimitArea:
                return Global.GetTip("S&C_P_V&1");
            default:
                return Global.GetTip("mC_L_10828");
        }
    }

    /// <summary>
    /// The create-character failures GetErrorDesp names (100 is success). Nothing in the client gives
    /// their numbers, so they keep declaration order.
    /// </summary>
    enum ErrorCode
    {
        NameError,
        NameDuplicate,
        NumMax,
        NumberisLimitArea,
    }

    //创建角色
    private void CreatRole_Click()
    {
        // An empty name, or one containing the text of tip "mC_L_10824", is rejected with only a
        // log entry.
        string characterName = inputName.value;
        if (string.IsNullOrEmpty(characterName) || characterName.Contains(Global.GetTip("mC_L_10824")))
        {
            LoggerHelper.Error("emptyCharName");
            return;
        }
        GameTimeWatchLog.GameEnterMapWatchStart();
        GameTimeWatchLog.GameEnterMapWatchPrint("调用CharacterPanelView方法CreatRole_Click");
        // A non-numeric DisplayMap.mGameArea gives area 0.
        int areaId = AFUtil.ParseInt(DisplayMap.mGameArea, 0);
        LoggerHelper.Debug("CreatRole_Click---------------->>>>" + characterName + " " + mPreJob + "   " + mSex + "    " + MNation);

        GameHttpReportedManager._instance.ReportedCreateRoleLogBegin();

        // Sends the current job, sex and nation as they stand; the reply comes back as message 6
        // to Process_CREATE_CHARACTER.
        Global.mInterClient.CreateCharacter(characterName, mPreJob, mSex, areaId, "", MNation);
    }

    void PlayShowEffect()
    {
    }
    void Awake()
    {
        //选择职业闪光
        Global.LoadEffect("xuanzhegj_saoguang_effect", btnEff_spr, null, true);
        // Click and message handlers are registered before OnAwake starts loading, so load
        // callbacks and the create reply find them in place.
        AddUIListeners();
        AddListeners();
        // Scales both progress transforms against a 1280 x 720 reference.
        Global.ComputeAndSetUIScale(proEffect_tf, false, 1280, 720);
        Global.ComputeAndSetUIScale(progress_tf, false, 1280, 720);
        OnAwake();
    }

    void Update()
    {
        // Grows the fill by 0.02 per frame until it reaches at least 0.9; from 0 that takes about
        // 45 frames, and it is never raised further here. The effect follows the fill's right
        // edge, at width times fill.
        if (fg_spr.fillAmount < 0.9f)
        {
            fg_spr.fillAmount += 0.02f;
        }
        TransformExpand.AFSetX(proEffect_tf, fg_spr.width * fg_spr.fillAmount);
    }

    void OnDestroy()
    {
        // Removes the two message handlers that AddListeners added, so a destroyed panel no longer
        // receives create replies or nation choices.
        RemoveListeners();
        MsgDispatch.SendMsg("mCharacter_OnDestroy", null, true);
    }

    IEnumerator CheckClick(GameObject button, GameObject bg, GameObject go)
    {
        // Runs until go is hidden. Each frame it looks for a left mouse release or a single touch
        // ending, then casts a ray from the NGUI camera against the NGUI layer. A hit on anything
        // other than bg or button, or no hit at all, counts as a click outside.
        while (go.activeSelf)
        {
            yield return 1;
            bool isHit = false;
            //Input.GetMouseButton 鼠标按下一直返回真  Input.GetMouseButtonUp鼠标按下一下返回真 
            if (Input.GetMouseButtonUp(0) || (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {//按下鼠标为真
                Ray ray;
                if (Input.GetMouseButtonUp(0))
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                }
                else
                {
                    ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                }
                RaycastHit mouseHit;

                if (Physics.Raycast(ray, out mouseHit, 100000000f, 1 << LayerMask.NameToLayer("NGUI")))
                {//发射出射线（Raycast ）。这个 100000000f是距离
                    GameObject mouseOverObj = mouseHit.collider.gameObject;
                    if (mouseOverObj != bg && mouseOverObj != button)
                    {
                        isHit = true;
                    }
                }
                else
                {
                    isHit = true;
                }
            }
            if (isHit)
            {
                // Waits one more frame before hiding go; the loop then ends because go is no
                // longer active.
                yield return 1;
                GameObjectExpand.AFHide(go);
            }
        }
    }

    void AddUIListeners()
    {

        // Assigning onClick replaces any earlier handler on these objects rather than adding to
        // it.
        UIEventListener.Get(boy_go).onClick = BoyClick; //性别男
        UIEventListener.Get(girl_go).onClick = GirlClick; //性别女
        UIEventListener.Get(return_go).onClick = ReturnClick; //返回用于多账号
        UIEventListener.Get(random_go).onClick = RandomClick; //随机名字
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(gift_go).onClick = GiftClick;
        UIEventListener.Get(create_go).onClick = CreateClick;

        UIEventListener.Get(job_100_go).onClick = Job_100Click; //职业按钮
        UIEventListener.Get(job_101_go).onClick = Job_101Click;
        UIEventListener.Get(job_102_go).onClick = Job_102Click;
        UIEventListener.Get(job_103_go).onClick = Job_103Click;
        UIEventListener.Get(job_104_go).onClick = Job_104Click;
        UIEventListener.Get(job_105_go).onClick = Job_105Click;

        // The nation buttons get their own handlers here; their numbered children get GiftClick in
        // SetSelectDic.
        UIEventListener.Get(weiNation_go).onClick = WeiNationClick;
        UIEventListener.Get(shuNation_go).onClick = ShuNationClick;
        UIEventListener.Get(wuNation_go).onClick = WuNationClick;
        UIEventListener.Get(mangNation_go).onClick = MangNationClick;
    }

    void AddListeners()
    {
        // Message 6 carries the create-character reply; RemoveListeners must undo both of these
        // registrations.
        MsgDispatch.AddListener(6, Process_CREATE_CHARACTER);
        MsgDispatch.AddListener("ChooseTheNation", ChooseTheNation);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(6, Process_CREATE_CHARACTER);
        MsgDispatch.RemoveListener("ChooseTheNation", ChooseTheNation);
    }

    public void WeiNationClick(GameObject go)
    {
        // Closes the gift popup, moves the nation marker under this button and resets its
        // transform, then sets the nation through MNation. This button is highlighted at full
        // alpha and the other three are dimmed to 0.7; go is not used, so SelectNation can pass
        // null.
        GameObjectExpand.AFHide(giftShow_go);
        nationSelect_tf.parent = weiNation_go.transform;
        TransformExpand.AFReset(nationSelect_tf);
        MNation = 1;
        weiNation_go.GetComponent<UISprite>().alpha = 1;
        shuNation_go.GetComponent<UISprite>().alpha = 0.7f;
        wuNation_go.GetComponent<UISprite>().alpha = 0.7f;
        mangNation_go.GetComponent<UISprite>().alpha = 0.7f;
    }
    /// <summary>
    /// Same steps as WeiNationClick, for nation 2.
    /// </summary>
    public void ShuNationClick(GameObject go)
    {
        GameObjectExpand.AFHide(giftShow_go);
        nationSelect_tf.parent = shuNation_go.transform;
        TransformExpand.AFReset(nationSelect_tf);
        MNation = 2;
        weiNation_go.GetComponent<UISprite>().alpha = 0.7f;
        shuNation_go.GetComponent<UISprite>().alpha = 1;
        wuNation_go.GetComponent<UISprite>().alpha = 0.7f;
        mangNation_go.GetComponent<UISprite>().alpha = 0.7f;
    }
    /// <summary>
    /// Same steps as WeiNationClick, for nation 3.
    /// </summary>
    public void WuNationClick(GameObject go)
    {
        GameObjectExpand.AFHide(giftShow_go);
        nationSelect_tf.parent = wuNation_go.transform;
        TransformExpand.AFReset(nationSelect_tf);
        MNation = 3;
        weiNation_go.GetComponent<UISprite>().alpha = 0.7f;
        shuNation_go.GetComponent<UISprite>().alpha = 0.7f;
        wuNation_go.GetComponent<UISprite>().alpha = 1;
        mangNation_go.GetComponent<UISprite>().alpha = 0.7f;
    }
    /// <summary>
    /// Same steps as WeiNationClick, for nation 4.
    /// </summary>
    public void MangNationClick(GameObject go)
    {
        GameObjectExpand.AFHide(giftShow_go);
        nationSelect_tf.parent = mangNation_go.transform;
        TransformExpand.AFReset(nationSelect_tf);
        MNation = 4;
        weiNation_go.GetComponent<UISprite>().alpha = 0.7f;
        shuNation_go.GetComponent<UISprite>().alpha = 0.7f;
        wuNation_go.GetComponent<UISprite>().alpha = 0.7f;
        mangNation_go.GetComponent<UISprite>().alpha = 1;
    }

    /// <summary>
    /// Calls ChangePreJob directly, without the SelectJobBtnIsShow check. Because GetShowSexList
    /// keeps only jobs that pass that check, jobs 104 and 105 end with both sex buttons hidden and
    /// mSex at 0.
    /// </summary>
    public void Job_105Click(GameObject go)
    {
        PlaySound();
        ChangePreJob(105);
    }
    public void Job_104Click(GameObject go)
    {
        PlaySound();
        ChangePreJob(104);
    }
    public void Job_102Click(GameObject go)
    {
        PlaySound();
        ChangePreJob(102);
    }
    public void Job_100Click(GameObject go)
    {
        PlaySound();
        ChangePreJob(100);
    }
    public void Job_103Click(GameObject go)
    {
        PlaySound();
        ChangePreJob(103);
    }
    public void Job_101Click(GameObject go)
    {
        PlaySound();
        ChangePreJob(101);
    }
    public void InputClick(GameObject go)
    {
        // Plays the click sound and applies the length limit again to the current input.
        PlaySound();
        Name_Input();
    }
    public void BoyClick(GameObject go)
    {
        PlaySound();
        SetSexFun(200);
    }
    public void GirlClick(GameObject go)
    {
        PlaySound();
        SetSexFun(201);
    }
    public void ReturnClick(GameObject go)
    {
        PlaySound();
        Back_Click();
    }
    public void RandomClick(GameObject go)
    {
        PlaySound();
        SetRandomName();
    }
    public void LClick(GameObject go)
    {
        PlaySound();
        // Steps the nation down with wrap-around, so 1 goes to 4. The setter runs here and again
        // in the click handler that SelectNation calls, so the gift list is refreshed twice.
        if (MNation == 1)
        {
            MNation = 4;
        }
        else
        {
            MNation--;
        }
        SelectNation(MNation);
    }
    public void RClick(GameObject go)
    {
        PlaySound();
        // Mirror of LClick: 4 wraps to 1, and any other nation steps up by one.
        if (MNation == 4)
        {
            MNation = 1;
        }
        else
        {
            MNation++;
        }
        SelectNation(MNation);
    }
    private void SelectNation(int nation)
    {
        // Only 1 to 4 are handled; any other value does nothing.
        switch (nation)
        {
            case 1:
                WeiNationClick(null);
                break;
            case 2:
                ShuNationClick(null);
                break;
            case 3:
                WuNationClick(null);
                break;
            case 4:
                MangNationClick(null);
                break;
        }
    }
    public void GiftClick(GameObject go)
    {
        PlaySound();
        // Toggles the gift popup; selecting any nation closes it again.
        giftShow_go.SetActive(!giftShow_go.activeSelf);
    }
    public void CreateClick(GameObject go)
    {
        PlaySound();
        CreatRole_Click();
    }

    public void PlaySound()
    {
        // Shared click sound used by every button handler.
        Global.OpenCloseSound();
    }
}
