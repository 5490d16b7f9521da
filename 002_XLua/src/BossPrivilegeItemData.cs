/*
 * Shows one privilege level's rewards: a free reward and a list of paid rewards, where each entry
 * is either an item view or a buff skill icon. InitData parses the reward strings, reuses pooled
 * views and hides any left over, then calls SetState. SetState sets masks, red dots, claim buttons
 * and "claimed" tips from the current level, the claim states and the buy flag. The two claim
 * handlers send a request only when SetState has set the matching flag. Skill icon clicks read the
 * buff id back from the clicked object's name.
 */
using BossTarget;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class BossPrivilegeItemData : MonoBehaviour
  {
    public GameObject skillIcon_go;
    public UIButton getSpecialAward_btn;
    public UIButton getNormalAward_btn;
    public GameObject normalMask_go;
    public GameObject specialMask_go;
    public UISprite skillIcon_spr;
    public UILabel level_lbl;
    public GameObject normalRP_go;
    public GameObject specialRP_go;
    public Transform normalItemParent_tf;
    public GameObject normalGetTips_go;
    public UIScrollView specialItem_sv;
    public UIGrid specialItem_grid;
    private PubItemView freeAwardItem;
    /// <summary>
    /// The pools below live across InitData calls: surplus entries are hidden, not destroyed, so a
    /// later call with more rewards reuses them.
    /// </summary>
    private List<PubItemView> payAwardItemList;
    private List<GameObject> paySkillBtnList;
    private List<GameObject> payAwardGetTipsList;
    private List<UISprite> payAwardSkillIconList;
    /// <summary>
    /// Set only by SetState; the claim handlers read them, so a claim sent before SetState runs is
    /// ignored.
    /// </summary>
    private bool canGetFreeAward;
    private bool canGetPayAward;
    private int privilegeLevel;

    /// <summary>
    /// The pools are built here so they exist before Awake or InitData touch them.
    /// </summary>
    public BossPrivilegeItemData()
    {
      this.payAwardItemList = new List<PubItemView>();
      this.paySkillBtnList = new List<GameObject>();
      this.payAwardGetTipsList = new List<GameObject>();
      this.payAwardSkillIconList = new List<UISprite>();
    }

    private void Awake()
    {
      // Only the template icon is wired here; the clones made in InitData register their own
      // handler.
      UIEventListener.Get(this.skillIcon_go).onClick = new UIEventListener.VoidDelegate(this.SkillIconClick);
    }

    public void GetSpecialAwardClick()
    {
      if (!this.canGetPayAward)
        return;
      C_S_GetPrivilegeAwards cSGetPrivilegeAwards = new C_S_GetPrivilegeAwards();
      // Type 2 is the paid reward, matching canGetPayAward; GetNormalAwardClick sends type 1 for
      // the free reward.
      cSGetPrivilegeAwards.nAwardsType = 2;
      cSGetPrivilegeAwards.nLevel = this.privilegeLevel;
      Global.SendLuaMsg<C_S_GetPrivilegeAwards>("BossTarget", 101, cSGetPrivilegeAwards);
    }

    public void GetNormalAwardClick()
    {
      if (!this.canGetFreeAward)
        return;
      C_S_GetPrivilegeAwards cSGetPrivilegeAwards = new C_S_GetPrivilegeAwards();
      cSGetPrivilegeAwards.nAwardsType = 1;
      cSGetPrivilegeAwards.nLevel = this.privilegeLevel;
      Global.SendLuaMsg<C_S_GetPrivilegeAwards>("BossTarget", 101, cSGetPrivilegeAwards);
    }

    public void PlaySound()
    {
      Global.OpenCloseSound();
    }

    public void InitData(
      int level,
      int cur_level,
      int buy_flag,
      int free_state,
      int pay_state,
      string free_award,
      string pay_award,
      UIScrollView second_sv)
    {
      this.privilegeLevel = level;
      this.level_lbl.text = Global.GetTip("P&B_P_I&1", (object) level);
      // Each reward is semicolon fields: [0] an id, [1] a number, [3] "0" for an item and anything
      // else for a buff. Paid rewards are several such entries joined by '|'. For example
      // "1001;5;x;0" is item type 1001 with count 5.
      string[] strArray1 = free_award.Split(';');
      List<string[]> stringArrayList = new List<string[]>();
      string[] strArray2 = pay_award.Split('|');
      for (int index = 0; index < strArray2.Length; ++index)
        stringArrayList.Add(strArray2[index].Split(';'));
      // With fewer than four free fields, the whole layout is skipped, including every paid entry,
      // but SetState still runs.
      if (strArray1.Length > 3)
      {
        if (strArray1[3].Equals("0"))
        {
          this.skillIcon_go.AFHide();
          int result1 = 0;
          int result2 = 0;
          // A failed parse leaves the value at 0.
          int.TryParse(strArray1[0], out result1);
          int.TryParse(strArray1[1], out result2);
          UtilItemParam param = new UtilItemParam();
          param.mParent = this.normalItemParent_tf;
          param.mTypeID = result1;
          param.mZipNum = result2;
          // The free item view is created once and rebuilt in place after that.
          if (this.freeAwardItem == null)
            this.freeAwardItem = Global.uiMsgReceive.CreatPubItem(param);
          else
          {
            this.freeAwardItem.gameObject.AFShow();
            this.freeAwardItem.Create(param);
          }
        }
        else
        {
          this.skillIcon_go.AFShow();
          if (this.freeAwardItem != null)
            this.freeAwardItem.gameObject.AFHide();
          int result1 = 0;
          int result2 = 0;
          int.TryParse(strArray1[0], out result1);
          int.TryParse(strArray1[1], out result2);
          bufftriggerDB bufftriggerDb = DisplayGround.GetBufftriggerDB(result1, result2);
          if (bufftriggerDb != null)
            this.skillIcon_spr.spriteName = bufftriggerDb._icon;
          // The name has the form "index_id_number" that SkillIconClick splits. For example, id
          // 305 and number 2 give "0_305_2", and a click shows buff 305.
          this.skillIcon_go.name = StringHelper.BuildString((object) 0, "_", (object) result1, "_", (object) result2);
        }
        // index1 counts item views used and index2 counts skill buttons used. index3 is the
        // position in the paid list and also indexes the tip pool.
        int index1 = 0;
        int index2 = 0;
        for (int index3 = 0; index3 < stringArrayList.Count; ++index3)
        {
          if (stringArrayList[index3].Length > 3)
          {
            Transform transform;
            if (stringArrayList[index3][3].Equals("0"))
            {
              int result1 = 0;
              int result2 = 0;
              int.TryParse(stringArrayList[index3][0], out result1);
              int.TryParse(stringArrayList[index3][1], out result2);
              UtilItemParam param = new UtilItemParam();
              param.mParent = this.specialItem_grid.transform;
              param.mTypeID = result1;
              param.mZipNum = result2;
              param.secondScrollView = second_sv;
              if (index1 >= this.payAwardItemList.Count)
              {
                this.payAwardItemList.Add(Global.uiMsgReceive.CreatPubItem(param));
              }
              else
              {
                this.payAwardItemList[index1].gameObject.AFShow();
                this.payAwardItemList[index1].Create(param);
              }
              // The leading index3 lets SetState match a tip to the view it sits under.
              this.payAwardItemList[index1].name = StringHelper.BuildString((object) index3, "_", (object) result1);
              transform = this.payAwardItemList[index1].transform;
              ++index1;
            }
            else
            {
              int result1 = 0;
              int result2 = 0;
              int.TryParse(stringArrayList[index3][0], out result1);
              int.TryParse(stringArrayList[index3][1], out result2);
              bufftriggerDB bufftriggerDb = DisplayGround.GetBufftriggerDB(result1, result2);
              // If no buff row is found, this entry gets no button and no tip, and Reposition is
              // not called for it.
              if (bufftriggerDb != null)
              {
                if (index2 >= this.paySkillBtnList.Count)
                {
                  // Clones of the free skill icon are placed in the paid grid. Two drag components
                  // are added so that dragging a clone moves both the inner and the outer scroll
                  // view.
                  GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.skillIcon_go, this.specialItem_grid.transform);
                  UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.SkillIconClick);
                  gameObject.AFShow();
                  gameObject.transform.AFReset();
                  gameObject.AddComponent<UIDragScrollView>().scrollView = this.specialItem_sv;
                  gameObject.AddComponent<UIDragScrollView>().scrollView = second_sv;
                  this.paySkillBtnList.Add(gameObject);
                }
                else
                  this.paySkillBtnList[index2].AFShow();
                // For example, the third entry with buff 305 and number 2 is named "2_305_2".
                this.paySkillBtnList[index2].name = StringHelper.BuildString((object) index3, "_", (object) result1, "_", (object) result2);
                this.paySkillBtnList[index2].GetComponentInChildren<UISprite>().spriteName = bufftriggerDb._icon;
                transform = this.paySkillBtnList[index2].transform;
                ++index2;
              }
              else
                continue;
            }
            this.specialItem_grid.Reposition();
            // A while loop fills any gap left by skipped entries. For example, index3 = 3 with one
            // tip pooled creates three more.
            while (index3 >= this.payAwardGetTipsList.Count)
            {
              GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.normalGetTips_go);
              this.payAwardGetTipsList.Add(gameObject);
            }
            // The tip is moved under the current view and placed 10 units below its origin.
            this.payAwardGetTipsList[index3].transform.SetParent(transform);
            this.payAwardGetTipsList[index3].transform.AFReset();
            this.payAwardGetTipsList[index3].transform.AFSetY(-10f);
          }
        }
        // Views beyond the counts used this time are hidden for reuse.
        for (int index3 = index1; index3 < this.payAwardItemList.Count; ++index3)
          this.payAwardItemList[index3].gameObject.AFHide();
        for (int index3 = index2; index3 < this.paySkillBtnList.Count; ++index3)
          this.paySkillBtnList[index3].gameObject.AFHide();
        // The tip pool follows the paid entry count, not the view counts.
        for (int index3 = stringArrayList.Count; index3 < this.payAwardGetTipsList.Count; ++index3)
          this.payAwardGetTipsList[index3].AFHide();
        // Resets the scroll view's position after the content has been rebuilt.
        this.specialItem_sv.ResetPosition();
      }
      // State is applied even when the layout block above was skipped.
      this.SetState(cur_level, free_state, pay_state, buy_flag);
    }

    public void SetState(
      int curlevel,
      int free_state,
      int pay_state,
      int buy_flag)
    {
      // Everything starts hidden and unclaimable, so a repeated call leaves nothing from an
      // earlier state.
      this.canGetFreeAward = false;
      this.canGetPayAward = false;
      this.normalRP_go.AFHide();
      this.specialRP_go.AFHide();
      this.getSpecialAward_btn.gameObject.AFHide();
      for (int index = 0; index < this.payAwardGetTipsList.Count; ++index)
        this.payAwardGetTipsList[index].AFHide();
      // A level not yet reached masks both sides and offers no claim.
      if (curlevel < this.privilegeLevel)
      {
        this.normalMask_go.AFShow();
        this.specialMask_go.AFShow();
        this.normalGetTips_go.AFHide();
        this.getNormalAward_btn.gameObject.AFHide();
        this.getSpecialAward_btn.gameObject.AFHide();
      }
      else
      {
        this.normalMask_go.AFHide();
        // A free_state of 0 means claimable. Any other value shows the claimed tip.
        if (free_state == 0)
        {
          this.normalGetTips_go.AFHide();
          this.canGetFreeAward = true;
          this.getNormalAward_btn.gameObject.AFShow();
          this.normalRP_go.AFShow();
        }
        else
        {
          this.normalGetTips_go.AFShow();
          this.getNormalAward_btn.gameObject.AFHide();
        }
        // The paid side unlocks only when buy_flag is exactly 1; any other value keeps it masked.
        if (buy_flag == 1)
        {
          this.specialMask_go.AFHide();
          // A pay_state of 0 means claimable. Otherwise the paid rewards show their claimed tips.
          if (pay_state == 0)
          {
            this.canGetPayAward = true;
            this.specialRP_go.AFShow();
            this.getSpecialAward_btn.gameObject.AFShow();
          }
          else
          {
            for (int index = 0; index < this.payAwardGetTipsList.Count; ++index)
            {
              // A tip shows only when the view it is parented under is active and currently holds
              // the entry at the same index, read from the view name.
              Transform tipParent = this.payAwardGetTipsList[index].transform.parent;
              if (tipParent != null && tipParent.gameObject.activeSelf && tipParent.name.StartsWith(index.ToString() + "_"))
                this.payAwardGetTipsList[index].AFShow();
            }
          }
        }
        else
          this.specialMask_go.AFShow();
      }
    }

    /// <summary>
    /// Returns the level stored by InitData, or 0 before it runs.
    /// </summary>
    public int GetPrivilegeLevel()
    {
      return this.privilegeLevel;
    }

    private void SkillIconClick(GameObject go)
    {
      // Both name forms put the buff id in field [1].
      string[] strArray = go.name.Split('_');
      CommonSkillTipsData commonSkillTipsData = new CommonSkillTipsData();
      commonSkillTipsData.skillType = CommonSkillType.Buff;
      // A missing or non-numeric field gives 0.
      commonSkillTipsData.skillTypeID = StringExpand.AFToInt(strArray[1], 0);
      commonSkillTipsData.skillLevel = 1;
      // The tip itself is shown by whatever listens for this message; this row only builds the
      // data.
      MsgDispatch.SendMsg("BossPrivilegePanelData_ShowSkillTips", (object) commonSkillTipsData, false);
    }
  }
