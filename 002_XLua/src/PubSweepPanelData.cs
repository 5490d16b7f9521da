/*
 * Builds a sweep dialog with a free button and two paid buttons. CommonInit reads button settings
 * from a copy config's sweep string. OldInit takes them ready-made from an OldSweepParam. Both
 * paths first show the shared background, then fill either a description or an award grid, then
 * set up the three buttons. Each Set*BtnState stores a delegate in a field, and the matching
 * public click handler invokes it. Every delegate closes the panel before sweeping through the
 * logic or calling the caller's action.
 */
using UnityEngine;
using AllaNor;
using XLua;
using System.Collections.Generic;
using System;
using LogicLibrary;

public class PubSweepPanelData : MonoBehaviour
{

#region 变量声明
    public GameObject desp_go;
    public UILabel desp_lbl;
    public GameObject award_go;
    public UIScrollBar awardBar_sbar;
    public UILabel sweepFreeCost_lbl;
    public UILabel freeTip_lbl;
    public UILabel firstTip_lbl;
    public UILabel secondTip_lbl;
    public GameObject costFree_go;
    public GameObject costBuyFirst_go;
    public GameObject costBuySecond_go;
    public UIButton sweepFree_btn;
    public UILabel sweepFree_lbl;
    public UIButton sweepBuyFirst_btn;
    public UILabel sweepBuyFirst_lbl;
    public UILabel sweepBuyFirstCost_lbl;
    public UIButton sweepBuySecond_btn;
    public UILabel sweepBuySecond_lbl;
    public UILabel sweepBuySecondCost_lbl;
    public UILabel sweepMax_lbl;
    public UIGrid awardGrid_grid;
    public UIGrid sweepGrid_grid;

    /// <summary>
    /// These hold the click actions. They stay null until the matching Set*BtnState shows its
    /// button, and they are overwritten on each init.
    /// </summary>
    private Action sweepFree;
    private Action sweepBuyFirst;
    private Action sweepBuySecond;

    private ExperiencePanelLogic normalLogic;

    public const string sweepMaxTip = "TIP_SWEEP_MAX_DESP";
#endregion

    public Transform BgParent_tf;

#region 系统函数
    /// <summary>
    /// Registers the panel as an internal layer at depth 1000 while it is active; OnDisable removes
    /// it again, so the two calls stay paired.
    /// </summary>
    void OnEnable()
    {
        UIManager.GetInstance().AddInternalPanelLayer(this.gameObject, false, 1000);
    }
    void OnDisable()
    {
        UIManager.GetInstance().RemoveInternalPanelLayer(this.gameObject);
    }
    #endregion

    #region Init
    [DoNotToLua]
    public void CommonInit(int typeId, int maxLayer, int todayMaxLayer,  Transform parentTrans, List<CommonAwardInfo> awardInfoList, copy_common_configDB db, string desp = "")
    {
        if (normalLogic == null)
        {
            normalLogic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        InitBg(parentTrans);
        sweepMax_lbl.text = Global.GetTip(sweepMaxTip, maxLayer);

        // A non-empty description takes the place of the award list, so the list is ignored in
        // that case.
        if (!string.IsNullOrEmpty(desp))
        {
            SetDesp(desp);
        }
        else
        {
            SetAwards(awardInfoList);
        }

        // With no config, the sweep type is passed as 0, which takes the non-sweepable button
        // branch.
        if (db != null)
        {
            SetSweepBtn(typeId, db._can_sweep, maxLayer, todayMaxLayer, db);
        }
        else
        {
            SetSweepBtn(typeId, 0, maxLayer, todayMaxLayer, null);
        }
    }
    [DoNotToLua]
    public void OldInit(int typeId, int configId, Transform parentTrans, OldSweepParam param)
    {
        if (normalLogic == null)
        {
            normalLogic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }

        InitBg(parentTrans);

        // Only type 104 reads a story config here; for other types the max-sweep label keeps
        // whatever text it already had.
        SetOldSweep(typeId ,configId ,param);
    }

    private void InitBg(Transform parentTrans)
    {        
        // The background's close callback is CloseSweepPanel, so closing it sends the same message
        // and hides this panel.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("B_J_Y_T_L_10974"), BgParent_tf, CloseSweepPanel, PubBgPrefabType.BgType1, 716, 444);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);
    }
    private void CloseSweepPanel()
    {
        // Every button delegate calls this before it acts, so the panel closes before the sweep
        // request or the caller's action runs.
        MsgDispatch.SendMsg("JuQingPanelData_Sweep");
        gameObject.AFHide();
    }
    /// <summary>
    /// 初始化副本类型扫荡按钮
    /// </summary>
    private void SetSweepBtn(int typeId, int type, int maxLayer, int todayMaxLayer, copy_common_configDB db = null)
    {
        // A positive _can_sweep builds buttons only for types that the logic reports as normal
        // experience copies. Other types keep the button state from the previous init.
        if (type > 0)
        {
            if (normalLogic.CheckIsNormalExperience(typeId))
            {
                SetNormalSweep(typeId, db, maxLayer, todayMaxLayer);
            }
        }
        else
        {
            // Passing -1 goes into the scale, not the cost, so cost stays 0 and the free button is
            // still shown with the scaled label. With default values, both buy buttons hide
            // because cost is 0 and scale is 1.
            SetFreeBtnState(typeId, -1);
            SetBuyFirstBtnState(typeId);
            SetBuySecondBtnState(typeId);
        }
    }

    private void SetOldSweep(int typeId, int configId, OldSweepParam param)
    {
        if (typeId == 104)
        {
            //暂时只有故事副本用创建类型
            story_copy_configDB db = JsonDB.Get_story_copy_configDB(configId);
            SetStorySweep(db);
        } 

        if (param != null)
        {
            if (!string.IsNullOrEmpty(param.desp))
            {
                SetDesp(param.desp);
            }
            else
            {
                SetAwards(param.award);
            }
        }

        SetOldSweepBtn(typeId, param);
    }

    private void SetNormalSweep(int typeId, copy_common_configDB db, int maxLayer, int todayMaxLayer)
    {
        // The defaults show the free button as plain free and hide both buy buttons; the entries
        // parsed below can then re-show them.
        SetFreeBtnState(typeId);
        SetBuyFirstBtnState(typeId);
        SetBuySecondBtnState(typeId);
        int i = 0;
        if (db != null && !string.IsNullOrEmpty(db._sweep_param))
        {
            // _sweep_param has the form "scale;cost|scale;cost". Only the first two entries are
            // used, and any entry with fewer than two fields is skipped. For "15;20" with type
            // 102, maxLayer 8 and todayMaxLayer 5, the first buy button gets scale 1.5 and cost 20
            // × 3 = 60.
            string[] sweepParam = db._sweep_param.Split(new char[] { '|' });
            for (int j = 0; j < sweepParam.Length; j++)
            {
                string[] args = sweepParam[j].Split(new char[] { ';' });
                if (args.Length > 1)
                {
                    if (j == 0)
                    {
                        SetBuyFirstBtnState(typeId, args[0].AFToInt() / 10f, args[1].AFToInt() * GetSweepLayerAddCost(typeId, maxLayer, todayMaxLayer));
                        // This counter records how many buy buttons came from config; zero leads
                        // to the reset below.
                        i++;
                    }
                    else if (j == 1)
                    {
                        SetBuySecondBtnState(typeId, args[0].AFToInt() / 10f, args[1].AFToInt() * GetSweepLayerAddCost(typeId, maxLayer, todayMaxLayer));
                        i++;
                    }
                }
            }
        }
        if (i <= 0)
        {
            SetBuyFirstBtnState(typeId);
            SetBuySecondBtnState(typeId);
        }

        sweepGrid_grid.repositionNow = true;
    }

    /// <summary>
    /// 获取能多扫荡层数
    /// </summary>
    private int GetSweepLayerAddCost(int typeId, int maxLayer, int todayMaxLayer)
    {
        // For types 101 and 102, the cost multiplier is the gap between the max layer and today's
        // max layer, floored at 1. For example, 10 and 4 give 6, while 3 and 5 give 1. Every other
        // type gets 1.
        if (typeId == 102 || typeId == 101)
        {
            if (maxLayer - todayMaxLayer <= 0)
            {
                return 1;
            }
            return maxLayer - todayMaxLayer;
        }
        return 1;
    }

    private void SetStorySweep(story_copy_configDB db)
    {
        if (db != null)
        {
            // The label uses the story copy's name and the first '|' segment of its difficulty
            // field.
            sweepMax_lbl.text = Global.GetTip("TIP_STORY_COPY_SWEEP", db._name, db._difficulty.Split(new char[] { '|' })[0]);
        }
        else
        {
            sweepMax_lbl.text = "";
        }
    }

    private void SetAwards(List<CommonAwardInfo> infoList)
    {
        // The award list and the description share the same space, so showing one hides the other.
        normalLogic.SetAwardItemList(awardGrid_grid, infoList, true, null);
        desp_go.AFHide();
        award_go.AFShow();
    }
    private void SetDesp(string desp)
    {
        desp_lbl.text = desp;
        desp_go.AFShow();
        award_go.AFHide();
    }

    private void SetOldSweepBtn(int typeId, OldSweepParam param)
    {
        int i = 0;
        // A null param hides all three buttons. Otherwise, each button's visibility follows its
        // own scale and cost rules.
        if (param != null)
        {
            SetFreeBtnState(typeId, param.freeScale, param.freeCost, param.freeTip, param.freeAction, "", param.freeNeedGrey);

            if (param.firstScale > 1)
            {
                i++;
            }
            SetBuyFirstBtnState(typeId, param.firstScale, param.firstCost, param.firstTip, param.firstAction, "", param.firstNeedGrey);

            if (param.secondScale > 1)
            {
                i++;
            }
            SetBuySecondBtnState(typeId, param.secondScale, param.secondCost, param.secondTip, param.secondAction, "", param.secondNeedGrey);
        }
        else
        {
            
            sweepFree_btn.gameObject.AFHide();
            sweepBuyFirst_btn.gameObject.AFHide();
            sweepBuySecond_btn.gameObject.AFHide();
        }
        sweepGrid_grid.repositionNow = true;
    }

    private void SetFreeBtnState(int typeId, float scale = 1, int cost = 0, string tip = "", Action freeAction = null, string buttonName = "", bool freeNeedGrey = false)
    {
        // A negative cost hides the free button. A cost of 0 shows it as free, and a positive cost
        // shows it with the price.
        if (cost < 0)
        {
            sweepFree_btn.gameObject.AFHide();
        }
        else
        {
            if (cost > 0)
            {
                // A paid button shows the scaled label only when scale is above 1; otherwise it
                // reuses the tip key used for the panel title.
                sweepFree_lbl.text = scale > 1 ? Global.GetTip("P_S_P_D_11348", scale) : Global.GetTip("B_J_Y_T_L_10974");
                sweepFreeCost_lbl.text = cost.ToString();
                costFree_go.AFShow();
                freeTip_lbl.text = "";
            }
            else
            {
                #region 免费
                // With scale exactly 1 the plain free label is used; any other value, including
                // -1, gets the scaled label.
                if (scale == 1)
                {
                    sweepFree_lbl.text = Global.GetTip("P_S_P_2");
                }
                else
                {
                    sweepFree_lbl.text = Global.GetTip("P_S_P_D_11348", scale);
                }

                sweepFreeCost_lbl.text = "";
                costFree_go.AFHide();
                freeTip_lbl.text = tip;
                #endregion
            }
            if (!string.IsNullOrEmpty(buttonName))
            {
                sweepFree_lbl.text = buttonName;
            }
            // The delegate captures typeId and freeAction. For normal experience types, it sweeps
            // once for free and the caller's action is not run.
            sweepFree = delegate ()
            {
                CloseSweepPanel();

                if (normalLogic.CheckIsNormalExperience(typeId))
                {
                    normalLogic.SweepCopy(typeId, 1, 0);
                    return;
                }
                if (freeAction != null)
                {
                    freeAction();
                }
            };

            if (freeNeedGrey)
            {
                Global.SetGrey(sweepFree_btn.gameObject.GetComponent<UISprite>(), sweepFree_lbl, true);
            }
            sweepFree_btn.gameObject.AFShow();
        }
    }
    private void SetBuyFirstBtnState(int typeId, float scale = 1, int cost = 0, string tip = "", Action firstAction = null, string buttonName = "", bool firstNeedGrey = false)
    {
        // A buy button shows if it has a price or a multiplier above 1. A cost of 0 with scale 1
        // hides it, while cost 0 with scale 2 shows it with the tip text.
        if (cost <= 0 && scale <= 1)
        {
            sweepBuyFirst_btn.gameObject.AFHide();
        }
        else
        {
            if (cost > 0)
            {
                firstTip_lbl.text = "";
                sweepBuyFirstCost_lbl.text = cost.ToString();
                costBuyFirst_go.AFShow();
            }
            else
            {
                firstTip_lbl.text = tip;
                costBuyFirst_go.AFHide();
            }
            if (!string.IsNullOrEmpty(buttonName))
            {
                sweepBuyFirst_lbl.text = buttonName;
            }
            else
            {
                sweepBuyFirst_lbl.text = Global.GetTip("P_S_P_D_11348", scale); ;
            }
            // For normal experience types, the captured scale and cost go to SweepCopy and
            // firstAction is skipped; for other types, only firstAction runs.
            sweepBuyFirst = delegate ()
            {
                CloseSweepPanel();

                if (normalLogic.CheckIsNormalExperience(typeId))
                {
                    normalLogic.SweepCopy(typeId, scale, cost);
                    return;
                }

                if (firstAction != null)
                {
                    firstAction();
                }
            };
            sweepBuyFirst_btn.gameObject.AFShow();
        }

        // This check sits outside the show branch, so greying is applied even when the button was
        // just hidden.
        if (firstNeedGrey)
        {
            Global.SetGrey(sweepBuyFirst_btn.gameObject.GetComponent<UISprite>(), sweepBuyFirst_lbl, true);
        }
    }
    private void SetBuySecondBtnState(int typeId, float scale = 1, int cost = 0, string tip = "", Action secondAction = null, string buttonName = "", bool secondNeedGrey = false)
    {
        if (cost <= 0 && scale <= 1)
        {
            sweepBuySecond_btn.gameObject.AFHide();
        }
        else
        {
            if (cost > 0)
            {
                secondTip_lbl.text = "";
                sweepBuySecondCost_lbl.text = cost.ToString();
                costBuySecond_go.AFShow();
            }
            else
            {
                secondTip_lbl.text = tip;
                costBuySecond_go.AFHide();
            }

            if (!string.IsNullOrEmpty(buttonName))
            {
                sweepBuySecond_lbl.text = buttonName;
            }
            else
            {
                sweepBuySecond_lbl.text = Global.GetTip("P_S_P_D_11348", scale); ;
            }

            // Works like the first buy delegate, but with this button's scale, cost and
            // secondAction.
            sweepBuySecond = delegate ()
            {
                CloseSweepPanel();

                if (normalLogic.CheckIsNormalExperience(typeId))
                {
                    normalLogic.SweepCopy(typeId, scale, cost);
                    return;
                }

                if (secondAction != null)
                {
                    secondAction();
                }
            };
            sweepBuySecond_btn.gameObject.AFShow();
        }
        if (secondNeedGrey)
        {
            Global.SetGrey(sweepBuySecond_btn.gameObject.GetComponent<UISprite>(), sweepBuySecond_lbl, true);
        }
    }
#endregion
    /// <summary>
    /// These are the button entry points; each does nothing until its delegate has been built by an
    /// init.
    /// </summary>
    public void SweepFreeClick()
    {
        if (sweepFree != null)
        {
            sweepFree();
        }
    }
    public void SweepBuyFirstClick()
    {
        if (sweepBuyFirst != null)
        {
            sweepBuyFirst();
        }
    }
    public void SweepBuySecondClick()
    {
        if (sweepBuySecond != null)
        {
            sweepBuySecond();
        }
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
/// <summary>
/// Carries the ready-made button settings for OldInit. With its default values, the free button
/// shows as a plain free sweep and both buy buttons stay hidden. A non-empty desp replaces the
/// award list.
/// </summary>
public class OldSweepParam
{
    public List<CommonAwardInfo> award = new List<CommonAwardInfo>();
    public string desp = "";
    public float freeScale = 1;
    public int freeCost = 0;
    public string freeTip = "";
    public string freeName = "";
    public Action freeAction = null;
    public bool freeNeedGrey = false;
    public float firstScale = 1;
    public int firstCost = 0;
    public string firstTip = "";
    public string firstName = "";
    public Action firstAction = null;
    public bool firstNeedGrey = false;
    public float secondScale = 1;
    public int secondCost = 0;
    public string secondTip = "";
    public string secondName = "";
    public Action secondAction = null;
    public bool secondNeedGrey = false;

    public Dictionary<string, System.Object> otherParam = null;
}
