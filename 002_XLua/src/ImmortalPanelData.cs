/*
 * Shows a daily-activity panel with its reward list, tip text and the remaining entry and assist
 * counts, and passes its button clicks on to ExperiencePanelLogic. InitItem stores the selected
 * type, fetches the logic and fills the reward grid. Init then asks the logic for brief info for
 * id 1000. The copy.S_C_Brief_Info that comes back through MsgDispatch reaches UpdateBirefInfo,
 * which colours and writes the two count labels.
 */
using UnityEngine;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine.UI;
using AllaNor;

public class ImmortalPanelData : MonoBehaviour
{
    public UILabel helpGiftCount_lbl;

    public UIScrollBar awardBar_sbar;

    public UIButton help_btn;

    public UILabel tip_lbl;

    public UIGrid awardGrid_grid;

    public UILabel todayCount_lbl;

    public UIButton teamButton_btn;

    public UIButton challengeButton_btn;

    public GameObject challengeRedPoint_go;

    public GameObject immortalTypeItem_pref;

    private const string ImmortalTips = "TIP_TEAM_IMMORTAL";

    private ExperiencePanelLogic logic;

    private List<List<CommonAwardInfo>> rewardInfo = new List<List<CommonAwardInfo>>();

    private int curRound;

    private int selectTypeId;

    /// <summary>
    /// The listener is added in Awake and removed in OnDestroy, so it keeps running while the panel
    /// is disabled.
    /// </summary>
    void Awake()
    {
        MsgDispatch.AddListener("Immortal_ImmortalPanelData_UpdateBriefInfo", UpdateBirefInfo);
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("Immortal_ImmortalPanelData_UpdateBriefInfo", UpdateBirefInfo);
    }
    
    /// <summary>
    /// The logic is fetched lazily here and used later by Init, so InitItem has to run first.
    /// Rewards come from the config for ids 1000 and 1, the same pair ChallengeButtonClick enters.
    /// If that config is null, the grid keeps its current contents.
    /// </summary>
    public void InitItem(int typeid)
    {
        selectTypeId = typeid;
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        copy_common_configDB configDB = logic.GetCommonCopyConfigDb(1000, 1);
        if (configDB != null)
        {
            rewardInfo.Clear();
            logic.SetAwardItemList(awardGrid_grid, Global.ParseAwardMsg(configDB._front_daily_finish_awards), true, awardBar_sbar);
        }
        tip_lbl.text = Global.GetTip(ImmortalTips);
    }

    public void Init()
    {
        logic.GetBriefInfo(1000);
    }
    
    /// <summary>
    /// A null message shows 0 for both counts, which colours both labels red instead of leaving old
    /// numbers on screen.
    /// </summary>
    void UpdateBirefInfo(object param)
    {
        copy.S_C_Brief_Info msg = (copy.S_C_Brief_Info)param;
        if (msg != null)
        {
            SetRemainEnterCount(msg.nRemainEnterCount, msg.nRemainAssistCount);
        }
        else
        {
            SetRemainEnterCount(0, 0);
        }
    }

    /// <summary>
    /// Both labels add the same tip suffix after the number. A count above zero is green, and zero
    /// or below is red, so 2 shows green and 0 shows red.
    /// </summary>
    private void SetRemainEnterCount(int count, int help)
    {
        todayCount_lbl.text = count.ToString() + Global.GetTip("X_Y_Z_P_P_3");
        if (count > 0)
        {
            todayCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.green_light_5);
        }
        else
        {
            todayCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
        }
        helpGiftCount_lbl.text = help.ToString() + Global.GetTip("X_Y_Z_P_P_3");
        if (help > 0)
        {
            helpGiftCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.green_light_5);
        }
        else
        {
            helpGiftCount_lbl.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
        }
    }

    public void HelpClick()
    {
        logic.ShowHelp(115);
    }

    /// <summary>
    /// The selected type id is written to UIMsgReceive.instance before panel 998/19 is opened.
    /// </summary>
    public void TeamButtonClick()
    {
        UIMsgReceive.instance.mAutoGroupTypeID = selectTypeId;
        SystemOpenUtil.OpenPanel(998, 19, false, null, 0);
    }

    public void ChallengeButtonClick()
    {
        logic.EnterCopy(1000, 1);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
