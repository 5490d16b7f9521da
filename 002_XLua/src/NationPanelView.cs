/*
 * Shows the player's nation panel: its level, power, treasury, guild and notice, plus one row and
 * one 3D model for each office slot. Awake wires the button clicks and two dispatcher messages,
 * then asks for the nation data. The "Nation_OpneInfo" reply assigns Info, and its setter runs
 * SetUI, then SetOffice, then SetSprArr, so every refresh rebuilds the office map before the
 * models read it. The buttons open the appoint, guard, ally and donate views over panel_tf, and a
 * notice edit is sent from the input dialog. The "Nation_EditNotic" reply writes the new notice,
 * and OnDestroy removes both message handlers.
 */
using Country;
using DataLibrary;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class NationPanelView : MonoBehaviour
{
    public GameObject NationAppointPanel_pref;
    public GameObject LiftguardPanel_pref;
    public GameObject allyApplyPupup_pref;
    public UILabel[] nameArr;
    public UILabel[] jobArr;
    /// <summary>
    /// Row of the nation table for Info.countryId, looked up again on each SetUI. When it is null,
    /// SetUI stops after the ally red dot.
    /// </summary>
    private country_baseDB baseDB;
    private s_c_country_base_data info;
    private int mOffice = 0;
    private UIInput mInput;
    /// <summary>
    /// Maps an office id to its holder. SetOffice rebuilds it and SetSprArr reads it, and slot
    /// index i on screen is office id i + 1.
    /// </summary>
    private Dictionary<int, OfficeRoleData> officDic = new Dictionary<int, OfficeRoleData>();
    /// <summary>
    /// The appoint, guard and ally views are created on first click and then reused. A later click
    /// scales the existing view back to 1 instead of adding a second copy.
    /// </summary>
    private NationAppointPanelView appointView;
    private LiftguardPanelView liftguardView;
    private donatePupupView donateView;
    private UI3DModel ui3DModel;
    private allyApplyPupupView allyView;
    public Transform roleTex_tf;
    public Transform panel_tf;
    public UILabel lv_lbl;
    public UILabel guild_lbl;
    public UILabel treasury_lbl;
    public UILabel power_lbl;
    public GameObject donate_go;
    public GameObject donateRp_go;
    public GameObject ally_go;
    public GameObject allyRp_go;
    public GameObject help_go;
    public UISprite nation_spr;
    public GameObject input_go;
    public UILabel notice_lbl;
    public GameObject downTip_go;
    public GameObject appoint_go;
    public GameObject appointRp_go;
    public GameObject lifeguard_go;
    public GameObject liftguard_go;

    /// <summary>
    /// The setter is the single refresh path: any assignment redraws every label, office row and
    /// model.
    /// </summary>
    public s_c_country_base_data Info
    {
        get
        {
            return this.info;
        }
        set
        {
            this.info = value;
            this.SetUI();
        }
    }

    /// <summary>
    /// Takes the pooled model for the sprite's GameObject and does nothing if there is none. avata
    /// is both instance and cloth id. With weaponIsShow false the weapon id is forced to -1000.
    /// With it true, a positive weapon is used, and zero or below leaves the weapon id at its
    /// default.
    /// </summary>
    private void ShowModel(int avata, UISprite model_spr, int Sex = 0xc9, int job = 0x65, bool weaponIsShow = false, int weapon = 0)
    {
        this.ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        if ((bool)this.ui3DModel)
        {
            LoggerHelper.Debug("国家界面==模型Id-->" + avata, null, false);
            PlayerSculptParam param = new PlayerSculptParam {
                instanceID = avata,
                systemUId = 1313,
                job = job,
                gender = Sex,
                clothID = avata,
                centerSprite = model_spr
            };
            if (!weaponIsShow)
            {
                param.lWeaponID = -1000;
            }
            else if (weapon > 0)
            {
                param.lWeaponID = weapon;
            }
            this.ui3DModel.LoadClothModel(param);
        }
    }

    /// <summary>
    /// Loads the same model setup as ShowModel without any weapon handling, through LoadOtherModel.
    /// Like ShowModel, it overwrites ui3DModel, so that field holds the most recently loaded model.
    /// </summary>
    private void ShowOtherMdel(int avata, UISprite model_spr, int Sex = 0xc9, int job = 0x65)
    {
        this.ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        if ((bool)this.ui3DModel)
        {
            LoggerHelper.Debug("国家界面==模型Id-->" + avata, null, false);
            PlayerSculptParam param = new PlayerSculptParam {
                instanceID = avata,
                systemUId = 1313,
                job = job,
                gender = Sex,
                clothID = avata,
                centerSprite = model_spr
            };
            this.ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// Needs one child under roleTex_tf per office slot, and child i shows office i + 1. A held
    /// office shows the holder's cloth, gender, job and weapon. A vacant one shows the table's
    /// default avatar, sex and job with weapon 0. The table's _avata_IsShowWeapon decides weapon
    /// visibility in both cases.
    /// </summary>
    private void SetSprArr()
    {
        int index = 0;
        while (index < this.roleTex_tf.childCount)
        {
            country_officeDB bdb = JsonDB.Get_country_officeDB(index + 1);
            UISprite component = this.roleTex_tf.GetChild(index).GetComponent<UISprite>();
            if (this.officDic.ContainsKey(index + 1))
            {
                object[] objArray1 = new object[] { "国家显示模型==1==avata-->", bdb._avata, "==gender-->", this.officDic[index + 1].gender, "==job-->", this.officDic[index + 1].job };
                LoggerHelper.Debug(string.Concat(objArray1), null, false);
                this.ShowModel(this.officDic[index + 1].cloth, component, this.officDic[index + 1].gender, this.officDic[index + 1].job, bdb._avata_IsShowWeapon == 1, this.officDic[index + 1].weapon);
            }
            else
            {
                LoggerHelper.Debug("国家显示模型==2==avata-->" + bdb._avata, null, false);
                this.ShowModel(bdb._avata, component, bdb._avata_Sex, bdb._avata_Job, bdb._avata_IsShowWeapon == 1, 0);
            }
            index++;
        }
    }

    private bool CheckCanAlly()
    {
        return ModelManager.Instance.Get<NationSystemPanelViewData>().IsShowApplyBtn();
    }

    /// <summary>
    /// Only a player that passes IsCanAppoint gets the view; others see the OFFICE_E tip. SetInfo
    /// runs on every open, so the view always gets the current Info.
    /// </summary>
    private void OnClickAppointBtn()
    {
        if (ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanAppoint())
        {
            if (this.appointView != null)
            {
                TransformExpand.AFSetScaleAll(this.appointView.transform, 1f);
            }
            else
            {
                this.appointView = Global.AddWidget<NationAppointPanelView>(this.panel_tf, this.NationAppointPanel_pref);
            }
            this.appointView.SetInfo(this.Info);
        }
        else
        {
            Global.Alert(Global.GetTip("OFFICE_E", new object[0]), false, new object[0]);
        }
    }

    /// <summary>
    /// No permission check here, unlike appointing; the view gets only the soldier list.
    /// </summary>
    private void OnClickLiftguardBtn()
    {
        if (this.liftguardView != null)
        {
            TransformExpand.AFSetScaleAll(this.liftguardView.transform, 1f);
        }
        else
        {
            this.liftguardView = Global.AddWidget<LiftguardPanelView>(this.panel_tf, this.LiftguardPanel_pref);
        }
        this.liftguardView.SetInfo(this.Info.soldierList);
    }

    /// <summary>
    /// The donate view is opened through UIManager, and donateView is set and filled only when the
    /// open callback runs.
    /// </summary>
    private void OnClickDonateBtn()
    {
        UIManager.GetInstance().Open("donatepupup", 1, 0, this.panel_tf, delegate (GameObject go, object param) {
            this.donateView = go.GetComponent<donatePupupView>();
            this.donateView.SetInfo(this.Info);
        }, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// Receives only the apply list. Which players can see this button is decided earlier in SetUI
    /// through CheckCanAlly.
    /// </summary>
    private void OnClickAllyBtn()
    {
        if (this.allyView != null)
        {
            TransformExpand.AFSetScaleAll(this.allyView.transform, 1f);
        }
        else
        {
            this.allyView = Global.AddWidget<allyApplyPupupView>(this.panel_tf, this.allyApplyPupup_pref);
        }
        this.allyView.SetInfo(this.Info.applyList);
    }

    /// <summary>
    /// Orders by office id, then by role id. For example, (office 2, role 5), (office 1, role 9),
    /// (office 2, role 3) sorts to (1, 9), (2, 3), (2, 5).
    /// </summary>
    private int CompareOffice(OfficeRoleData left, OfficeRoleData right)
    {
        int result = left.office.CompareTo(right.office);
        if (result == 0)
        {
            result = left.roleId.CompareTo(right.roleId);
        }
        return result;
    }

    private void SetUI()
    {
        // Runs before the table check, so the ally red dot updates even when the nation row is
        // missing.
        this.allyRp_go.SetActive(this.info.applyList.Count > 0);
        this.baseDB = JsonDB.Get_country_baseDB(this.Info.countryId);
        if (this.baseDB == null)
        {
            LoggerHelper.Info("国家表不存在Key  -->" + this.Info.countryId, null, true);
        }
        else
        {
            // SetOffice goes first, so the office rows and models refresh before the labels.
            this.SetOffice();
            this.lv_lbl.text = StringHelper.BuildString(new object[] { Global.GetTip("P&N_H_P&6", new object[0]), Global.GetTip("P&B_P_I&1", new object[] { this.Info.techLevel }) });
            this.power_lbl.text = Global.GetTip("NATION_P", new object[] { this.Info.power });
            this.treasury_lbl.text = Global.GetTip("NATION_T", new object[] { this.Info.funds });
            // A null or empty server notice falls back to the table's default notice text.
            if (string.IsNullOrEmpty(this.Info.notice))
            {
                this.notice_lbl.text = this.baseDB._notice_default;
            }
            else
            {
                this.notice_lbl.text = this.Info.notice;
            }
            // When the guild name is empty, the A_H_11413 tip text is used in the guild label
            // instead.
            string tip = Global.GetTip("A_H_11413", new object[0]);
            if (!string.IsNullOrEmpty(this.Info.guildName))
            {
                tip = this.Info.guildName;
            }
            this.guild_lbl.text = Global.GetTip("NATION_GUILD_N", new object[] { tip });
            this.ally_go.SetActive(this.CheckCanAlly());
            // The donate red dot shows while remainDonate is above zero.
            this.donateRp_go.SetActive(this.Info.remainDonate > 0);
        }
    }

    /// <summary>
    /// The label is not changed here. It changes only when the "Nation_EditNotic" reply reaches
    /// Result_EditNotice.
    /// </summary>
    private void OnEditOver(bool ok, string content)
    {
        if (ok)
        {
            ModelManager.Instance.Get<NationSystemPanelViewData>().Send_EditNotic(content);
        }
    }

    private void OnClickEdit()
    {
        if (!ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanEdit())
        {
            Global.Alert(Global.GetTip("OFFICE_E", new object[0]), false, new object[0]);
        }
        else
        {
            // The editor starts from the label text, so it starts from the table default when the
            // server notice is empty.
            InputNoticeLogic.InitParam param = new InputNoticeLogic.InitParam {
                type = 2,
                defaultText = this.notice_lbl.text,
                saveCallBack = new Action<bool, string>(this.OnEditOver)
            };
            UIManager.GetInstance().Open("unioneditnotice", param, 0, null, null, false, UIManager.UILayerType.Default);
        }
    }

    /// <summary>
    /// Sorts officeList in place, then copies it into officDic keyed by office id. The dictionary is
    /// emptied first, so an office vacated since the last refresh shows no holder.
    /// </summary>
    private void SetOffice()
    {
        int i;
        this.officDic.Clear();
        this.Info.officeList.Sort(new Comparison<OfficeRoleData>(this.CompareOffice));
        for (i = 0; i < this.Info.officeList.Count; i++)
        {
            int office = this.Info.officeList[i].office;
            // Because the list is sorted, a later entry for the same office has the higher role id
            // and replaces the earlier one. For example, office 2 held by roles 3 and 5 keeps role
            // 5.
            if (this.officDic.ContainsKey(office))
            {
                this.officDic[office] = this.Info.officeList[i];
            }
            else
            {
                this.officDic.Add(office, this.Info.officeList[i]);
            }
        }
        // nameArr drives the loop, so jobArr needs at least as many labels.
        for (i = 0; i < this.nameArr.Length; i++)
        {
            country_officeDB bdb = JsonDB.Get_country_officeDB(i + 1);
            this.jobArr[i].text = bdb._name;
            if (this.officDic.ContainsKey(i + 1))
            {
                OfficeRoleData data = this.officDic[i + 1];
                this.nameArr[i].text = StringHelper.GetShortName(data.name);
                // Only a slot held by the main character sets the static officeDB. Otherwise it
                // keeps whatever value it had before.
                if ((long)data.roleId == Global.mInterClient.mMainCharacter.roleID)
                {
                    NationSystemPanelViewData.officeDB = JsonDB.Get_country_officeDB(data.office);
                }
            }
            else
            {
                this.nameArr[i].text = Global.GetTip("NONE_TEXT", new object[0]);
            }
        }
        // Runs last, because the models read the officDic that was just rebuilt.
        this.SetSprArr();
    }

    private void Update_OpenInfo(object param)
    {
        this.Info = param as s_c_country_base_data;
        this.allyRp_go.SetActive(this.info.applyList.Count > 0);
    }

    private void Result_EditNotice(object param)
    {
        s_c_country_edit_notice notice = param as s_c_country_edit_notice;
        this.notice_lbl.text = notice.newNotice;
    }

    /// <summary>
    /// AddListeners runs before Send_OpenInfo, so the reply handler is in place when the data comes
    /// back.
    /// </summary>
    private void Awake()
    {
        this.nation_spr.spriteName = Global.GetNationSprName((UtilCountryType) Global.mInterClient.mMainCharacter.mNation);
        this.mInput = this.input_go.GetComponent<UIInput>();
        this.AddUIListeners();
        this.AddListeners();
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_OpenInfo();
    }

    /// <summary>
    /// Removes the two handlers added in Awake, so the dispatcher stops calling into this panel
    /// once it is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    /// <summary>
    /// Assigning onClick replaces any earlier handler on each button rather than adding to it.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.donate_go).onClick = new UIEventListener.VoidDelegate(this.DonateClick);
        UIEventListener.Get(this.ally_go).onClick = new UIEventListener.VoidDelegate(this.AllyClick);
        UIEventListener.Get(this.help_go).onClick = new UIEventListener.VoidDelegate(this.HelpClick);
        UIEventListener.Get(this.appoint_go).onClick = new UIEventListener.VoidDelegate(this.AppointClick);
        UIEventListener.Get(this.lifeguard_go).onClick = new UIEventListener.VoidDelegate(this.LifeguardClick);
        UIEventListener.Get(this.input_go).onClick = new UIEventListener.VoidDelegate(this.InputClick);
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Nation_OpneInfo", new Action<object>(this.Update_OpenInfo));
        MsgDispatch.AddListener("Nation_EditNotic", new Action<object>(this.Result_EditNotice));
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Nation_OpneInfo", new Action<object>(this.Update_OpenInfo));
        MsgDispatch.RemoveListener("Nation_EditNotic", new Action<object>(this.Result_EditNotice));
    }

    /// <summary>
    /// Each click handler plays the open/close sound first and then does its action.
    /// </summary>
    public void InputClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickEdit();
    }

    public void DonateClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickDonateBtn();
    }

    public void AllyClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickAllyBtn();
    }

    public void HelpClick(GameObject go)
    {
        this.PlaySound();
        // Opens help entry 0xdb.
        Global.ShowHelp(0xdb);
    }

    public void AppointClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickAppointBtn();
    }

    public void LifeguardClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickLiftguardBtn();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
