/*
 * Shows one strategy entry: name, level texts, icon, description, a learn button with its price,
 * an add button and a full marker. SetInfo stores the UtilStrategryParam and derives the learn
 * cost into need, then CheckRp and SetTip read both, so they depend on SetInfo having run. Learn
 * clicks check the currency amount against need before sending a learn request. Add clicks send a
 * research request only when NationSystemPanelViewData allows it, and show an alert otherwise.
 */
using DataLibrary;
using UnityEngine;
using AllaNor;

public class strategryItemView : MonoBehaviour
{
    #region 成员变量
    /// <summary>
    /// Null until SetInfo runs; GetParam returns it as stored.
    /// </summary>
    private UtilStrategryParam param;
    private int need;
    private int type;

    public UISprite tip_spr;
    public UILabel tip_lbl;
    public UITexture priceIcon_tex;
    public UILabel name_lbl;
    public UILabel learn_lbl;
    public UILabel attri_lbl;
    public GameObject learn_go;
    public GameObject learnRp_go;
    public UILabel price_lbl;
    public UISprite priceIcon_spr;
    public GameObject add_go;
    public UILabel lv_lbl;
    public UISprite icon_spr;
    public GameObject bg_go;
    public GameObject full_go;
    #endregion

    #region UI 获取

    public UtilStrategryParam GetParam()
    {
        return param;
    }

    #endregion

    #region UI 事件

    public void SetInfo(UtilStrategryParam info, bool canLearn = false)
    {
        param = info;
        name_lbl.text = param.db._name;
        learn_lbl.text = StringHelper.BuildString("[E58B11]", "/", Global.GetTip("NATION_LEARN", param.Info.curLevel));
        lv_lbl.text = Global.GetTip("P_F_S_I_D_11783", param.Info.levelMax);
        icon_spr.spriteName = param.db._icon;

        string attri = "";                      //属性
        // Each '|'-separated entry is split on ';' and its first field is parsed as an attribute
        // type id; for example, "3;100|5;20" appends the names for types 3 and 5. A non-numeric
        // first field makes int.Parse throw.
        for (int j = 0; j < param.db._attr.Split('|').Length; j++)
        {
            string[] info1 = param.db._attr.Split('|')[j].Split(';');
            attri = StringHelper.BuildString(attri, Global.GetDBAttriTypeName(int.Parse(info1[0]), false));
        }
        
        // need is reused by CheckRp and by LearnClick's currency check.
        need = param.db._learn_cost;                                                        //升级需要国战点
        
        learnRp_go.SetActive(CheckRp());

        // Learn is greyed at or above Info.levelMax, or when the entry is bound to another job;
        // _job 0 counts as any job. For example, _job 2 with player job 1 greys it.
        Global.SetGreyRecursively(learn_go, param.Info.curLevel >= param.Info.levelMax || (param.db._job != Global.mInterClient.mMainCharacter.mJob && param.db._job != 0));

        // The add button's grey state changes only for entries with id 0 or below; other entries
        // keep the state a reused item last had.
        if (param.Info.id <= 0)
        {
            Global.SetGreyRecursively(add_go, !canLearn);
        }
        // The same constant is passed to CheckBagNumOrCurrencyIsEnough in LearnClick, so the
        // displayed price and the check agree.
        var price = 19000;
        Global.SetPrice(price.ToString(), need.ToString(), priceIcon_spr, priceIcon_tex, price_lbl);

        // Full needs both the db level cap (_level_max, not Info.levelMax) and no next key; when
        // full, the learn button is replaced by full_go.
        bool full = param.Info.curLevel >= param.db._level_max && param.db._next_key == 0;
        this.full_go.SetActive(full);
        learn_go.SetActive(!full);
        attri_lbl.text = param.db._dsc;

        SetTip();
    }

    /// <summary>
    /// A job-matched entry gets one tip, a job-0 entry gets another, and any other job hides the
    /// sprite and clears the label.
    /// </summary>
    private void SetTip()
    {
        if (param.db._job == Global.mInterClient.mMainCharacter.mJob)
        {
            tip_spr.spriteName = "img_gjzl_bz";
            tip_lbl.text = Global.GetTip("M_S_P_D_11545");
            GameObjectExpand.AFShow(tip_spr.gameObject);
        }
        else if (param.db._job == 0)
        {
            tip_spr.spriteName = "img_gjzl_bz1";
            tip_lbl.text = Global.GetTip("P&S_I&3");
            GameObjectExpand.AFShow(tip_spr.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(tip_spr.gameObject);
            tip_lbl.text = "";
        }
    }

    /// <summary>
    /// True only for an entry with id above 0 that is below levelMax, when mCourage is at least
    /// need and the job matches or is 0. For example, need 50 with courage 40 gives false.
    /// </summary>
    private bool CheckRp()
    {
        bool flag = false;
        if(param.Info.id > 0)
        {
            flag = (param.Info.curLevel < param.Info.levelMax) && Global.mInterClient.mMainCharacter.mCourage >= need &&
                (param.db._job == Global.mInterClient.mMainCharacter.mJob || param.db._job == 0);
        }
        
        return flag;
    }
    #endregion

    #region 监听设置

    #region Mono
    private void Awake()
    {
        AddUIListeners();
    }
    #endregion

    private void AddUIListeners()
    {
        UIEventListener.Get(this.learn_go).onClick = LearnClick;
        UIEventListener.Get(this.add_go).onClick = AddClick;
        UIEventListener.Get(this.bg_go).onClick = BgClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void LearnClick(GameObject go)
    {
        PlaySound();

        // The learn request is sent only when the check returns true.
        if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(19000, need, true, false))//国战
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Learn(param.db._id);
        }
    }

    public void AddClick(GameObject go)
    {
        PlaySound();
        // Research is requested only when IsCanTech allows it; otherwise an alert is shown and
        // nothing is sent.
        if (ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanTech())
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_ResearchSkillInfo(param.db._id);
        }
        else
        {
            Global.Alert(Global.GetTip("OFFICE_E"));
        }
    }

    public void BgClick(GameObject go)
    {

    }
    #endregion

    #region 音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
