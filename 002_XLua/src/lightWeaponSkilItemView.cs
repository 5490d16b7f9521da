/*
 * Shows one light-weapon skill slot. SetInfo finds the skill's table row for its current level and
 * fills the lock text, level, icon, mask and red dot. It also collects these values into infoDic,
 * which IconClick passes to the lightweaponskill panel; the keys match those
 * lightWeaponSkillView.Init reads.
 */
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;

public class lightWeaponSkilItemView : MonoBehaviour
{

  public GameObject rp_go;
  public GameObject icon_go;
  public UILabel lv_lbl;
  public UILabel lock_lbl;
  public GameObject mask_go;

  public UITexture icon_tex;
  public UISprite icon_spr;

  private Dictionary<string, object> infoDic;

  public void SetInfo(LightWeaponSystem.lightWeaponSkill info, int lv, bool activeWeapon)
  {
    infoDic = new Dictionary<string, object>();
    var skillDb = (lightWeaponSkillDB)null;

    infoDic.Add("strengthenLv", lv);
    infoDic.Add("skillLv", info.nLevel);

    // Scans every skill row; if several match level and id, the last one wins.
    foreach (var item in JsonDB.lightWeaponSkillDBDict.Values)
    {
      if (info.nLevel == item._level && info.nSkillId == item._buff_id)
      {
        skillDb = item;
      }
    }

    if (skillDb != null)
    {
      infoDic.Add("skillDB", skillDb);

      // Level 0 means not yet learned, so the lock text and level-1 icon replace the level label.
      bool isActive = info.nLevel > 0;

      if (!isActive)
      {
        lock_lbl.text = Global.GetTip("G_I_E_11316", skillDb._needStrengthenLv) + '\n' + Global.GetTip("A_Activite_true");
        SetIcon(info.nSkillId, 1);
      }
      else
      {
        lock_lbl.text = "";
        lv_lbl.text = "Lv." + info.nLevel;
        SetIcon(info.nSkillId, info.nLevel);
      }

      mask_go.SetActive(!isActive);
      lv_lbl.gameObject.SetActive(isActive);

      bool isMax = skillDb._next_level == 0;
      // Red dot example: strengthen level 10 against _needStrengthenLv 8 on an active weapon that
      // has a next level shows it.
      bool isCanUp = lv >= skillDb._needStrengthenLv;

      // 是否显示红点
      rp_go.SetActive(!isMax && isCanUp && activeWeapon);
    }
  }

  private void SetIcon(int id, int lv)
  {
    var bufftriggerDB = DisplayGround.GetBufftriggerDB(id, lv);

    if (bufftriggerDB != null)
    {
      DynamicIconAtlasManager._instance.SetSprite(bufftriggerDB._icon, icon_spr);
     
      // Add would throw on a repeated key, but SetInfo builds a fresh dictionary before each call.
      infoDic.Add("bufftriggerDB", bufftriggerDB);
    }

  }

  private void AddUIListeners()
  {
    UIEventListener.Get(icon_go).onClick = IconClick;
  }

  private void AddListeners()
  {
  }

  private void RemoveListeners()
  {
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

  public void IconClick(GameObject go)
  {
    UIManager.GetInstance().Open("lightweaponskill", infoDic);

    PlaySound();
  }

  public void PlaySound()
  {
    Global.OpenCloseSound();
  }
}
