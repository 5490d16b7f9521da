/*
 * Shows a floor-climbing panel: the player's kill, death and score lines, plus the reward for
 * reaching the next floor. The floor arrives either through a MsgDispatch event, registered in
 * Awake and removed in OnDestroy, or from the FractureCaveLogic model each time the panel is
 * enabled. CreatAward parses a reward string from config row 1 and builds an item view under the
 * grid, reusing that view on later calls.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using calbevo;
using UnityEngine;
using AllaNor;

public class PanguLeftPanelData : MonoBehaviour
{
    public UILabel title_lbl;
    public UILabel beKilled_lbl;
    public UILabel kill_lbl;
    public UILabel myScore_lbl;
    public UILabel firstScore_lbl;

    public UIButton awardPreview_btn;

    public UIGrid awardGrid_grid;
    public UILabel awardTip_lbl;

    public UILabel MaxTips_lbl;

    /// <summary>
    /// Created on the first CreatAward call; later calls go through its Create method instead of
    /// building a new view.
    /// </summary>
    PubItemView pubItemData;

    private List<FuBenDisplayInfo.otherReward> awardList = new List<FuBenDisplayInfo.otherReward>();
    private void Awake()
    {
        AllaNor.MsgDispatch.AddListener("CiBiLianDou_UpTierAward", UpTierAward);
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener("CiBiLianDou_UpTierAward", UpTierAward);
    }

    private void OnEnable()
    {
        // Reads the current floor from the model on every enable, so the reward shows without
        // waiting for the next event.
        UpTierAward(ModelManager.Instance.Get<LogicLibrary.FractureCaveLogic>().floorData);
    }

    /// <summary>
    /// 当前层数
    /// </summary>
    /// <param name="param"></param>
    public void UpTierAward(object param)
    {
        if (param != null)
        {
            // param must be a FloorTips. The as cast yields null for other types, and the nFloor
            // read would then throw.
            FloorTips floorData = param as FloorTips;
            lieximoku_configDB data = JsonDB.Get_lieximoku_configDB(1);

            // Floors 1 to 5 show the config column for the next floor, e.g. floor 3 uses
            // _rise_raward_4. Floor 6 hides the grid and shows the max tip. Any other value leaves
            // the panel unchanged.
            switch (floorData.nFloor)
            {
                case 1:
                    awardGrid_grid.gameObject.AFShow();
                    MaxTips_lbl.gameObject.AFHide();
                    CreatAward(data._rise_raward_2);
                    break;
                case 2:
                    awardGrid_grid.gameObject.AFShow();
                    MaxTips_lbl.gameObject.AFHide();
                    CreatAward(data._rise_raward_3);
                    break;
                case 3:
                    awardGrid_grid.gameObject.AFShow();
                    MaxTips_lbl.gameObject.AFHide();
                    CreatAward(data._rise_raward_4);
                    break;
                case 4:
                    awardGrid_grid.gameObject.AFShow();
                    MaxTips_lbl.gameObject.AFHide();
                    CreatAward(data._rise_raward_5);
                    break;
                case 5:
                    awardGrid_grid.gameObject.AFShow();
                    MaxTips_lbl.gameObject.AFHide();
                    CreatAward(data._rise_raward_6);
                    break;
                case 6:
                    awardGrid_grid.gameObject.AFHide();
                    MaxTips_lbl.gameObject.AFShow();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 设置排名界面
    /// </summary>
    public void InitMain(FuBenDisplayInfo.RankInfos info)
    {
        string[] split = info.mRankInfo.stringDesp.Split('\n');
        // Needs at least five lines; otherwise the five labels and the award tip are left
        // unchanged.
        if (split.Length > 4)
        {
            this.title_lbl.text = split[0];
            this.beKilled_lbl.text = split[1];
            this.kill_lbl.text = split[2];
            this.myScore_lbl.text = split[3];
            this.firstScore_lbl.text = split[4];
            this.awardTip_lbl.text = "升层奖励:";
        }
        this.awardList = info.mRewardInfo;
    }

    public void CreatAward(string str)
    {
       // Expects a '*' whose following part is 'typeId;min;max', so 'a*1001;5;10' gives item 1001.
       // Input without these parts creates nothing, and non-numeric fields make int.Parse throw.
       string [] spliter = str.Split('*');

        if (spliter.Length >= 2)
        {
            string[] split = spliter[1].Split(';');
            if (split.Length >= 3)
            {
                UtilItemParam param = new UtilItemParam();
                param.mTypeID = int.Parse(split[0]);
                param.mLocalScale = Vector3.one * 0.8f;
                if (int.Parse(split[1]) == int.Parse(split[2]))
                {
                    param.mZipNum = int.Parse(split[1]);
                }
                else
                {
                    // Unity's integer Random.Range excludes the maximum, so min 5 and max 10
                    // yields 5 to 9. Equal bounds use the value directly.
                    param.mZipNum = UnityEngine.Random.Range(int.Parse(split[1]), int.Parse(split[2]));
                }
                param.freshNum = true;
                param.mParent = this.awardGrid_grid.transform;
                if (pubItemData == null)
                {
                    pubItemData = Global.uiMsgReceive.CreatPubItem(param);
                }
                else
                {
                    pubItemData.Create(param);
                }
            }
        }
    }

    /// <summary>
    /// 点击打开击杀奖励界面
    /// </summary>
    public void AwardPreviewClick()
    {
        if (this.awardList != null && this.awardList.Count > 0)
        {
            // The reward list itself is the open parameter; no tip text is sent.
            UIManager.GetInstance().Open("pangupreviewawardpanel", this.awardList);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
