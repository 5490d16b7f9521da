/*
 * Two components share this file. FlyUpRoadAttrItemData fills one attribute row.
 * FlyUpRoadPanelData builds its static parts from configs in Start: the price of recharge grade
 * 3801, the reward items, a 3D character model and the attribute rows. It then asks the server for
 * its state with Lua message misc 125. The reply arrives through message 219 and is deserialized
 * into panelData, which RefreshPanel turns into task text and button states. The listener is
 * registered in Awake, before Start sends the request, so the reply reaches CommonLuaMsg. The
 * click handlers do nothing until panelData has arrived, and their action depends on
 * panelData.state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Misc;
using UnityEngine;

public class FlyUpRoadAttrItemData : MonoBehaviour
{
    public UILabel attrValue_lbl;

    public UILabel attrType_lbl;

    private void Awake()
    {
    }

    /// <summary>
    /// Name and value text both come from Global formatting. The value is a long, so large
    /// attribute values fit.
    /// </summary>
    public void InitData(int attr_id, long attr_value)
    {
        attrType_lbl.text = Global.GetAttributeNameWithSpace(attr_id, false, 0, false, false);
        attrValue_lbl.text = Global.GetAttributeNum(attr_id, attr_value, false, 2);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

public class FlyUpRoadPanelData : MonoBehaviour
{
	public UISprite effect_spr;

	public UILabel gotoBoss_lbl;

	public UILabel recharge_lbl;

	public UIScrollView attrItem_sv;

	public UIGrid attrItem_grid;

	public UILabel taskDesp_lbl;

	public UIButton recharge_btn;

	public UIButton gotoBoss_btn;

	public UISprite model_spr;

	public UIButton clost_btn;

    public UIScrollView reward_sv;

    public UIGrid reward_grid;

	public GameObject FlyUpRoadAttrItem_pref;

	private s_c_flyUpRoad_data panelData;

    private UI3DModel ui3DModel;

    private void Awake()
    {
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void Start()
    {
        LoadDBData();
        // Sent after LoadDBData, so the static content is in place before the state reply can
        // trigger RefreshPanel.
        Global.mInterClient.LuaMsg("misc", 125, "");
        LoadEffect();
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    private void LoadEffect()
    {
        Global.LoadEffect("fszl_effect", effect_spr, null, true);
    }

    private void LoadDBData()
	{
		RechargeGradeDB _recharge = JsonDB.Get_RechargeGradeDB(3801);
		if (_recharge != null)
		{
			recharge_lbl.text = Global.GetTip("P&F_U_R_P&4", _recharge._rechargePrice);
		}
        // The expected format is "type;count" entries joined by '|'. Entries with fewer than two
        // fields are skipped. For example, "1001;5|1002;3" creates two items, type 1001 with count
        // 5 and type 1002 with count 3.
        string reward = Global.GetGlobalConfig("FlyUpRoad_Award");
        if (!string.IsNullOrEmpty(reward))
        {
            foreach (string reward_s in reward.Split('|'))
            {
                string[] _s = reward_s.Split(';');
                if (_s.Length > 1)
                {
                    UtilItemParam uPram = new UtilItemParam();
                    uPram.mParent = reward_grid.transform;
                    uPram.mTypeID = StringExpand.AFToInt(_s[0]);
                    uPram.mZipNum = StringExpand.AFToInt(_s[1]);
                    uPram.mAlwaysShowNum = true;
                    Global.uiMsgReceive.CreatPubItem(uPram);
                    reward_grid.Reposition();
                }
            }
            reward_sv.ResetPosition();
        }

        // The model is pooled only once, so repeated calls reuse the same UI3DModel.
        if (ui3DModel == null)
        {
            ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
            ui3DModel.SetRotateStatus(false);
        }
        string clothId = Global.GetGlobalConfig("FlyUpRoad_ClothId");
		{
			if (!string.IsNullOrEmpty(clothId))
			{
				// Fields are cloth#weapon#wing. A field that is missing or "0" keeps the
				// character's own equipment. For example, "5001#0" shows cloth 5001 with the
				// current weapon and wing.
				string[] array = clothId.Split('#');
				int cloth = Global.mInterClient.mMainCharacter.mCloth;
				int weapon = Global.mInterClient.mMainCharacter.mWeapon;
				int wing = Global.mInterClient.mMainCharacter.mWing;
				if (array.Length != 0 && !array[0].Equals("0"))
				{
					cloth = StringExpand.AFToInt(array[0]);
				}
				if (array.Length > 1 && !array[1].Equals("0"))
				{
					weapon = StringExpand.AFToInt(array[1]);
				}
				if (array.Length > 2 && !array[2].Equals("0"))
				{
					wing = StringExpand.AFToInt(array[2]);
				}

                PlayerSculptParam mPlayerSculptParam = new PlayerSculptParam();

                mPlayerSculptParam.job = Global.mInterClient.mMainCharacter.mJob;
                mPlayerSculptParam.gender = Global.mInterClient.mMainCharacter.mGhostGender;

                mPlayerSculptParam.clothID = cloth;
                mPlayerSculptParam.lWeaponID = weapon;
                mPlayerSculptParam.wingID = wing;
                mPlayerSculptParam.systemUId = 13310202;
                mPlayerSculptParam.centerSprite = model_spr;
                ui3DModel.LoadClothModel(mPlayerSculptParam);
            }
			// Uses the same '|' and ';' format as the rewards. The second field is parsed as a
			// 64-bit value for InitData.
			string attr = Global.GetGlobalConfig("FlyUpRoad_Attr");
			if (!string.IsNullOrEmpty(attr))
			{
				foreach (string attr_s in attr.Split('|'))
				{
					string[] _s = attr_s.Split(';');
					if (_s.Length > 1)
					{
						Global.AddWidget<FlyUpRoadAttrItemData>(attrItem_grid.transform, FlyUpRoadAttrItem_pref).InitData(StringExpand.AFToInt(_s[0]), StringExpand.AFToInt64(_s[1]));
						attrItem_grid.Reposition();
					}
				}
				attrItem_sv.ResetPosition();
			}
		}
	}

	private void CommonLuaMsg(object param)
	{
		// The payload is a dictionary holding "windowid", "talkid" and a "msg" stream. A null
		// stream is ignored before any routing.
		Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
		int windowId = (int)dictionary["windowid"];
		int talkId = (int)dictionary["talkid"];
		Stream stream = (Stream)dictionary["msg"];
		if (stream != null)
		{
			if (windowId != 65)
			{
				if (windowId == 2009 && talkId == 27)
				{
					panelData = Global.ProtoDeserialize<s_c_flyUpRoad_data>(stream);
					RefreshPanel();
				}
			}
			else if (talkId == 4)
			{
				// Window 65 with talk 4 re-sends the misc 125 request, so the panel refreshes with
				// fresh state.
				Global.mInterClient.LuaMsg("misc", 125, "");
			}
		}
	}

	private void RefreshPanel()
	{
		if (panelData == null)
		{
			return;
		}
		// Config keys are sorted ascending so the i-th task lines up with the i-th entry of
		// finishList. Tasks past the end of finishList show progress 0.
		List<int> list = JsonDB.flyUpRoad_confDBDict.Keys.ToList<int>();
		list.Sort();
		string despText = "";
		int i = 0;
		while (i < list.Count)
		{
			int progress = 0;
			if (i < panelData.finishList.Count)
			{
				progress = panelData.finishList[i];
			}
			int index = list[i];
			flyUpRoad_confDB flyUpRoad_confDB = JsonDB.Get_flyUpRoad_confDB(index);
			flyUpRoad_TaskDespDB flyUpRoad_TaskDespDB = JsonDB.Get_flyUpRoad_TaskDespDB(index);
			if (flyUpRoad_confDB != null && flyUpRoad_TaskDespDB != null)
			{
				// Adds a newline only between lines, so the text has no leading break.
				if (!string.IsNullOrEmpty(despText))
				{
					despText = StringHelper.BuildString(new object[]{
						despText,
						"\n"
					});
				}
				// When _param_2 is above 1, the format arguments are {0}=_param, {1}=progress and
				// {2}=_param_2. Otherwise they are {0}=progress and {1}=_param. For example, with
				// _param 10 and progress 3, the second form gets 3 and 10.
				if (flyUpRoad_confDB._param_2 > 1)
				{
					despText = StringHelper.BuildString(new object[]{
						despText,
						string.Format(flyUpRoad_TaskDespDB._desp, flyUpRoad_confDB._param, progress, flyUpRoad_confDB._param_2)
					});
				}
				else
				{
					despText = StringHelper.BuildString(new object[]{
						despText,
						string.Format(flyUpRoad_TaskDespDB._desp, progress, flyUpRoad_confDB._param)
					});
				}
			}
			// Assigned on every pass. The value left after the loop is the full joined text.
			taskDesp_lbl.text = despText;
			i++;
		}
		// State 0 enables recharge and shows tip P&F_U_R_P&5 at size 18. State 1 greys recharge
		// and shows the claim tip at size 26.
		if (panelData.state == 0)
		{
			Global.SetGreyRecursively(recharge_btn.gameObject, false);
			gotoBoss_lbl.fontSize = 18;
			gotoBoss_lbl.text = Global.GetTip("P&F_U_R_P&5");
		}
		else if (panelData.state == 1)
		{
			Global.SetGreyRecursively(recharge_btn.gameObject, true);
			gotoBoss_lbl.fontSize = 26;
			gotoBoss_lbl.text = Global.GetTip("B_P_Get");
		}
		else
		{
			// Any other state closes the panel.
			ClostClick();
		}
	}

	public void RechargeClick()
	{
		if (panelData == null)
		{
			return;
		}
		// State 1 only shows an alert. State 0 starts payment for grade 3801, the same grade whose
		// price LoadDBData shows.
		if (panelData.state == 1)
		{
			Global.Alert(Global.GetTip("P&F_U_R_P&6"), false);
		}
		else if (panelData.state == 0)
		{
            GameSdkManager._instance.SDK_Pay(3801, "");
        }
	}

	public void GotoBossClick()
	{
		if (panelData == null)
		{
			return;
		}
        // State 0 opens panel 123604. State 1 sends misc 126. Other states do nothing.
        if (panelData.state == 0)
        {
            SystemOpenUtil.OpenPanel(123604, null, false, null, 0);
        }
        else 
        {
            if (panelData.state == 1)
            {
                Global.mInterClient.LuaMsg("misc", 126, "");
            }
        }
	}

	public void ClostClick()
	{
		UIManager.GetInstance().Close("flyuproadpanel");
	}

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
