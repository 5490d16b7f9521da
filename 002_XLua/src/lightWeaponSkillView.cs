/*
 * Shows the detail popup for one light-weapon skill and sends its upgrade request. Init reads the
 * table rows and levels from the dictionary built by lightWeaponSkilItemView and draws them
 * through SetState. When a LightW_UpSkillResult message arrives for the same skill, Result_UpSkill
 * swaps in the new level's rows and redraws. The fields db, skillDb, strengthenLv and skillLv hold
 * all the state SetState uses.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;

public class lightWeaponSkillView : CustomBehavior
{
  private bufftriggerDB db;
  private lightWeaponSkillDB skillDb;
  private int strengthenLv;
  private int skillLv;

  public UISprite bg_spr;
  public UILabel lock2_lbl;
  public GameObject other_go;

  public GameObject up_go;
  public UILabel up_lbl;
  public GameObject rp_go;

  public Transform desc_tf;
  public UILabel lock_lbl;
  public UILabel next_lbl;
  public UILabel nextDesc_lbl;
  public UILabel state_lbl;
  public UISprite state_spr;
  public UILabel name_lbl;
  public UISprite icon_spr;
  public UILabel lv_lbl;

  public UILabel desc_lbl;

  public GameObject mask_go;

  public override void Init(object param)
  {
    Dictionary<string, object> dic = param as Dictionary<string, object>;

    // A missing key leaves the field's earlier value in place, so a reused panel can keep data
    // from a previous skill.
    if (dic.ContainsKey("bufftriggerDB"))
    {
      db = dic["bufftriggerDB"] as bufftriggerDB;
    }

    if (dic.ContainsKey("skillDB"))
    {
      skillDb = dic["skillDB"] as lightWeaponSkillDB;
    }

    if (dic.ContainsKey("strengthenLv"))
    {
      strengthenLv = Convert.ToInt32(dic["strengthenLv"]);
    }

    if (dic.ContainsKey("skillLv"))
    {
      skillLv = Convert.ToInt32(dic["skillLv"]);
    }

    SetState();
  }


  private void SetState()
  {
    bool isLock = false;
    // skillDb must be set here; db is null when the skill level has no icon row, and then the
    // description, name and icon are left as they are.
    if (db != null)
    {
      desc_lbl.text = Global.GetBuffDesc(skillDb._buff_id, db._desc);
      name_lbl.text = db._name;
      DynamicIconAtlasManager._instance.SetSprite(db._icon, icon_spr);
    }

    // Locked means the strengthen level is below the row's requirement, e.g. 5 against 8.
    isLock = strengthenLv < skillDb._needStrengthenLv;

    // Unlearned skills use the 321-high background and place the lower block at -24; learned ones
    // move it to -216.
    if (skillLv == 0)
    {
      bg_spr.SetDimensions(370, 321);
      bg_spr.GetComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();

      other_go.transform.AFSetY(-24);

      state_lbl.text = Global.GetTip("R_P_10");

      // The button state and lock text set here are overwritten below by the max-level check,
      // which decides the final values.
      up_go.SetActive(!isLock);

      if (isLock)
      {
        lock_lbl.text = "[d32f1d]" + Global.GetTip("P&L_W_S&3", skillDb._needStrengthenLv);
      }
      else
      {
        lock_lbl.text = "";
      }

      up_lbl.text = Global.GetTip("P_F_S_I_D_11782");
    }
    else
    {
      other_go.transform.AFSetY(-216);

      state_lbl.text = Global.GetTip("p_10162");

      up_lbl.text = Global.GetTip("P_S_P_3");
    }

    bool isMax = skillDb._next_level == 0;

    // The upgrade button shows only below max level and when unlocked.
    up_go.SetActive(!isMax && !isLock);

    if (isMax)
    {
      lock_lbl.text = "";
    }
    else
    {
      if (isLock)
      {
        lock_lbl.text = "[DECEB4]" + Global.GetTip("P&L_W_S&3", "[0eac00]" + skillDb._needStrengthenLv.ToString());
      }
      else
      {
        lock_lbl.text = "";
      }

      var nextDb = DisplayGround.GetBufftriggerDB(skillDb._buff_id, skillDb._next_level);

      if (nextDb != null)
      {
        nextDesc_lbl.text = Global.GetBuffDesc(skillDb._buff_id, nextDb._desc);
      }
    }

    // The next-level text and the 511-high background appear only for learned skills below max
    // level.
    next_lbl.gameObject.SetActive(!isMax && skillLv > 0);

    if (!isMax && skillLv > 0)
    {
      bg_spr.SetDimensions(370, 511);
      bg_spr.GetComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();
    }
  }
  
  private void SetUI()
  {

  }

  private void Result_UpSkill(object param)
  {
    LightWeaponSystem.S_C_UpSkillSucc tmpInfo = param as LightWeaponSystem.S_C_UpSkillSucc;

    // Results for other skills are ignored, as is any result before Init has set skillDb.
    if (skillDb != null && tmpInfo.skilInfo.nSkillId == skillDb._buff_id)
    {
      skillLv = tmpInfo.skilInfo.nLevel;

      // Finds the row for the new level, last match winning, so SetState sees the new requirement
      // and next level.
      foreach (var item in JsonDB.lightWeaponSkillDBDict.Values)
      {
        if (skillLv == item._level && tmpInfo.skilInfo.nSkillId == item._buff_id)
        {
          skillDb = item;
        }
      }

      db = DisplayGround.GetBufftriggerDB(tmpInfo.skilInfo.nSkillId, tmpInfo.skilInfo.nLevel);

      SetState();
    }

  }

  public void SetInfo(LightWeaponSystem.lightWeaponSkill info)
  {
  }

  private void AddUIListeners()
  {
    UIEventListener.Get(mask_go).onClick = MaskClick;
    UIEventListener.Get(up_go).onClick = UpClick;
  }

  private void AddListeners()
  {
    MsgDispatch.AddListener("LightW_UpSkillResult", Result_UpSkill);
  }

  private void RemoveListeners()
  {
    MsgDispatch.RemoveListener("LightW_UpSkillResult", Result_UpSkill);
  }

  private void Awake()
  {
    AddUIListeners();
    AddListeners();
  }

  private void OnDestroy()
  {
    RemoveListeners();
  }

  public void UpClick(GameObject go)
  {
    // The reply arrives as LightW_UpSkillResult and is handled by Result_UpSkill.
    ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_UpSkill(skillDb._buff_id);

    PlaySound();
  }

  public void MaskClick(GameObject go)
  {
    UIManager.GetInstance().Close("lightweaponskill");
  }

  public void PlaySound()
  {
    Global.OpenCloseSound();
  }
}
