/*
 * Drives a pushed popup panel through MsgDispatch: the constructor subscribes handlers for its
 * lifecycle and button messages, and OnDestroy removes the same nine. Awake must run first, since
 * it stores the PushModeData component, hides the optional sub-objects and pools the two 3D model
 * slots the later steps use. AFUIInit stores the PushModel and shows the panel at once, or, while
 * a guide is active, hides it by alpha and waits until the guide ends. SetData then picks what to
 * show from nType and nFunc, and the buttons close panel 993 before running the model's link
 * event.
 */
using LogicLibrary;
using PushPanelNamespace;
using System.Collections;
using UnityEngine;
using AllaNor;
using static GarteRel.StaticData;

namespace LogicLibrary
{
	public class PushModeLogic
	{
		#region Fields
		/// <summary>
		/// Zero unless set; Test only builds a sample model for 11, 12, 21 or 22, and Close
		/// destroys the panel object directly only when this is above zero.
		/// </summary>
		private int TestType;//测试值
		/// <summary>
		/// Seconds left on the countdown: ShowPanel sets it to 10, CheckZhiYin sets it to 0, and
		/// DaoJiShi lowers it in 0.1 steps.
		/// </summary>
		private float ShowingTime;
		private PushModel mPushParam;
		private UIPanel mPanel;
		private GameObject TOPUIObj;
		private PushModeData Data;

		private UI3DModel ui3DModel_Lc;
		private UI3DModel ui3DModel_Sz;
		#endregion

		/// <summary>
		/// Constructor PushModeLogic
		/// <summary>
		public PushModeLogic()
		{
			MsgDispatch.AddListener("PushMode_Awake", Awake);
			MsgDispatch.AddListener("PushMode_AFUIInit", AFUIInit);
			MsgDispatch.AddListener("PushMode_OnDestroy", OnDestroy);
			MsgDispatch.AddListener("PushMode_GetBT_Click", GetBT_Click);
			MsgDispatch.AddListener("PushMode_LostBT_Click", LostBT_Click);
			MsgDispatch.AddListener("PushMode_Close_Click", Close_Click);
			MsgDispatch.AddListener("Show_VipPanle", Show_VipPanle);
			MsgDispatch.AddListener("Show_SzPanel", Show_SzPanel);
			MsgDispatch.AddListener("Show_LcPanel", Show_LcPanel);
		}

		#region UI相关（已完成）

		private void Awake(object param)
		{
			// Awake expects a PushModeData; any other type throws here, with no catch around it.
			Data = (PushModeData)param;
			mPanel = Data.GetComponent<UIPanel>();
			// Reset needs Data to be set first because it hides the four sub-objects through it;
			// SetData later shows only the one it needs.
			Reset();
			ui3DModel_Lc = UI3DModelMgr.Pool(Data.lcModTran.gameObject);
			ui3DModel_Lc.SetRotateStatus(false);
			ui3DModel_Sz = UI3DModelMgr.Pool(Data.szModTran.gameObject);
			ui3DModel_Sz.SetRotateStatus(false);
		}

		private void Reset()
		{
			Data.VipObj.AFHide();
			Data.LostVipObj.AFHide();
			Data.LostSzObj.AFHide();
			Data.LostLcObj.AFHide();
		}

		/// <summary>
		/// Builds a sample PushModel from TestType and sends it through AFUIInit as a real message
		/// would; any other TestType returns without showing anything.
		/// </summary>
		private void Test()
		{
			PushModel value = new PushModel();
			switch (TestType)
			{
				case 11:
					value.nModelId = 36001;
					value.nFunc = 1;
					value.nType = 1;
					value.strTitlePic = "gongxijueban";
					value.strBtnPic = Global.GetTip("P_M_L_11013");
					break;
				case 12:
					value.nModelId = 36001;
					value.nFunc = 1;
					value.nType = 2;
					value.strTitlePic = "shizhuang1_guoqi";
					value.strBtnPic = Global.GetTip("S_H_C_goto_get");
					value.btEvent = "event:local_1035_panel";
					break;
				case 21:
					value.nFunc = 2;
					value.nType = 1;
					value.strTitlePic = "gongxizhizun";
					value.strBtnPic = Global.GetTip("P_M_L_11014");
					break;
				case 22:
					value.nFunc = 2;
					value.nType = 2;
					value.strTitlePic = "vip1_guoqi";
					value.strBtnPic = Global.GetTip("E_go_to_recharge");
					value.btEvent = "event:local_1108_panel";
					break;
				default:
					return;
			}
			AFUIInit(value);
		}

		private void AFUIInit(object param)
		{
			try
			{
				// StartCoroutine needs an active object, so the depth change is scheduled only
				// when the panel is active in the hierarchy.
				if (Data.gameObject.activeInHierarchy)
				{
					Data.StartCoroutine(ChangePanelDepth());
				}
				mPushParam = (PushModel)param;
				// While a guide runs, the panel waits in CheckZhiYin rather than showing over it.
				if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding == false)
				{
					ShowPanel();
				}
				else
				{
					Data.StartCoroutine(CheckZhiYin());
				}
			}
			catch
			{
			}

		}

		IEnumerator ChangePanelDepth()
		{
			// WaitForSecondsRealtime ignores the time scale, so the one-second delay before
			// raising the depth to 1200 still passes while the game is paused.
			yield return new WaitForSecondsRealtime(1f);
			Data.GetComponent<UIPanel>().depth = 1200;
		}

		private void OnDestroy(object param)
		{
			MsgDispatch.RemoveListener("PushMode_Awake", Awake);
			MsgDispatch.RemoveListener("PushMode_AFUIInit", AFUIInit);
			MsgDispatch.RemoveListener("PushMode_OnDestroy", OnDestroy);
			MsgDispatch.RemoveListener("PushMode_GetBT_Click", GetBT_Click);
			MsgDispatch.RemoveListener("PushMode_LostBT_Click", LostBT_Click);
			MsgDispatch.RemoveListener("PushMode_Close_Click", Close_Click);
			MsgDispatch.RemoveListener("Show_VipPanle", Show_VipPanle);
			MsgDispatch.RemoveListener("Show_SzPanel", Show_SzPanel);
			MsgDispatch.RemoveListener("Show_LcPanel", Show_LcPanel);
		}

		IEnumerator CheckZhiYin()
		{
			// The panel stays loaded but invisible at alpha 0, and the loop checks the guide flag
			// once per frame until it clears.
			mPanel.alpha = 0f;
			ShowingTime = 0f;
			while (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
			{
				yield return 1;
			}
			ShowPanel();
		}

		private void ShowPanel()
		{
			try
			{
				mPanel.alpha = 1f;
				// Only nType 1 starts the countdown; other types stay open until a button or a
				// handler closes them.
				ShowingTime = 10f;
				SetData();
				if (mPushParam.nType == 1)
				{
					Data.StartCoroutine(DaoJiShi());
				}
			}
			catch
			{

			}
		}

		private void SetData()
		{
			try
			{
				// nType 1 is the unlocked case: nFunc 2 shows the VIP object here, while nFunc 1
				// and 3 hand off to panel 1186 and close this one. Any other nType goes to the
				// lost branches below, which nFunc alone chooses.
				if (mPushParam.nType == 1)
				{
					if (mPushParam.nFunc == 2)
					{
						Data.VipObj.AFShow();
					}
					else if (mPushParam.nFunc == 1)//士装解锁界面
					{
						// The TY_SZ global config value becomes the unlock config ID, with 0
						// passed as the parse fallback; panel 1186 gets a single button that
						// counts down from 10 seconds.
						int configID = AFUtil.ParseInt(JsonDB.Get_global_configDB("TY_SZ")._var, 0);
						UnlockParam unlockParam = new UnlockParam();
						unlockParam.configID = configID;
						unlockParam.showButtonNum = 1;
						unlockParam.mFontText = Global.GetTip("P_M_L_11015");
						unlockParam.MCallBack = null;
						unlockParam.countdownButtonIndex = 0;
						unlockParam.countdownTime = 10f;
						SystemOpenUtil.OpenPanel(1186, unlockParam);
						Close();
					}
					else if (mPushParam.nFunc == 3)//灵侍解锁界面
					{
						int configID = AFUtil.ParseInt(JsonDB.Get_global_configDB("TY_LC")._var, 0);
						UnlockParam unlockParam = new UnlockParam();
						unlockParam.configID = configID;
						unlockParam.showButtonNum = 1;
						unlockParam.mFontText = Global.GetTip("P_M_L_11015");
						unlockParam.MCallBack = null;
						unlockParam.countdownButtonIndex = 0;
						unlockParam.countdownTime = 10f;
						SystemOpenUtil.OpenPanel(1186, unlockParam);
						Close();
					}

				}
				else if (mPushParam.nFunc == 1)
				{
					function_showDB fdb = JsonDB.Get_function_showDB(AFUtil.ParseInt(JsonDB.Get_global_configDB("TY_SZ")._var, 0));
					// 65002 is used when no function_showDB row exists for the configured ID;
					// otherwise the row's model ID replaces it.
					int modelID = 65002;
					if (fdb != null)
					{
						modelID = fdb._modelID;
					}
					LoadSzMode(modelID);
					Data.LostSzObj.AFShow();
				}
				else if (mPushParam.nFunc == 2)
				{
					Data.LostVipObj.AFShow();
				}
				else if (mPushParam.nFunc == 3)
				{
					function_showDB fdb = JsonDB.Get_function_showDB(AFUtil.ParseInt(JsonDB.Get_global_configDB("TY_LC")._var, 0));
					// Same lookup as the fashion branch, but keyed by TY_LC, with 35002 as the
					// model used when no row is found.
					int modelID = 35002;
					if (fdb != null)
					{
						modelID = fdb._modelID;
					}
					LoadLcMode(modelID);
					Data.LostLcObj.AFShow();
				}

			}
			catch
			{

			}
		}

		/// <summary>
		/// Attaches the effect_modelbuttom UI effect under the given sprite and centres it on that
		/// sprite.
		/// </summary>
		private void CreatEff(UISprite tran)
		{
			UIEffectParam uiEffectParam = new UIEffectParam();
			uiEffectParam.uiCenterSprite = tran;
			uiEffectParam.effectName = "effect_modelbuttom";
			uiEffectParam.parentTf = tran.transform;
			UIEffectManager.Instance.LoadUIEffect(uiEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
		}

		/// <summary>
		/// Does nothing if Awake has not pooled the slot; the ID is loaded as an instance ID,
		/// whereas LoadSzMode passes its ID as a cloth ID together with the main character's gender
		/// and job.
		/// </summary>
		private void LoadLcMode(int avata)
		{
			if (ui3DModel_Lc != null)
			{
				PlayerSculptParam info = new PlayerSculptParam();
				info.instanceID = avata;
				info.systemUId = 3006;
				info.defaultAni = 4;
				info.centerSprite = Data.lcModTran.GetComponent<UISprite>();
				ui3DModel_Lc.LoadOtherModel(info);
			}
		}
		private void LoadSzMode(int avata)
		{
			if (ui3DModel_Sz != null)
			{
				PlayerSculptParam info = new PlayerSculptParam();
				info.systemUId = 3006;
				info.clothID = avata;
				info.gender = Global.mInterClient.mMainCharacter.mGender;
				info.job = Global.mInterClient.mMainCharacter.mJob;
				info.centerSprite = Data.szModTran.GetComponent<UISprite>();
				ui3DModel_Sz.LoadClothModel(info);
			}
		}

		/// <summary>
		/// Every 0.1 seconds of scaled time it lowers ShowingTime and shows the whole seconds left,
		/// truncated: starting from 10, the first tick leaves 9.9 and shows 9. When the value
		/// reaches zero or below, it clamps to 0, closes the panel and stops.
		/// </summary>
		IEnumerator DaoJiShi()
		{
			while (true)
			{
				yield return new WaitForSeconds(0.1f);
				ShowingTime -= 0.1f;
				Data.VipDaojishi.text = Global.GetTip("P_M_L_11016", (int)ShowingTime);
				if (ShowingTime <= 0f)
				{
					ShowingTime = 0f;
					Close();
					break;
				}
			}
		}


		#endregion

		#region 按钮点击事件（已完成）

		/// <summary>
		/// The Get and Lost buttons behave alike: the panel is closed first, and then the model's
		/// link event runs.
		/// </summary>
		private void GetBT_Click(object param)
		{
			try
			{
				ButtonSound();
				Close();
				HandleEvent();
			}
			catch { }

		}

		private void LostBT_Click(object param)
		{
			try
			{
				ButtonSound();
				Close();
				HandleEvent();
			}
			catch { }


		}

		private void Close_Click(object param)
		{
			try
			{
				ButtonSound();
				Close();
			}
			catch { }

		}

		private void HandleEvent()//有特殊事件处理
		{
			try
			{
				// The event runs only when both the Specified flag is set and btEvent is
				// non-empty; otherwise the click only closes the panel.
				if (mPushParam.btEventSpecified && !string.IsNullOrEmpty(mPushParam.btEvent))
				{
					XmlDataParse.mInstance.ParseLinkText(mPushParam.btEvent, "", false, 0, false);
				}
			}
			catch
			{

			}
		}

		private void ButtonSound()
		{
			Global.OpenCloseSound();
		}

		/// <summary>
		/// Each Show_ handler opens its target panel and then closes panel 993, the same panel that
		/// Close closes.
		/// </summary>
		private void Show_VipPanle(object obj)
		{
			SystemOpenUtil.OpenPanel(1220); //显示商城界面
			SystemOpenUtil.ClosePanel(993);
		}

		private void Show_LcPanel(object obj)
		{
			SystemOpenUtil.OpenPanel(1175);
			SystemOpenUtil.ClosePanel(993);
		}

		private void Show_SzPanel(object obj)
		{
			SystemOpenUtil.OpenPanel(1035);
			SystemOpenUtil.ClosePanel(993);
		}

		/// <summary>
		/// The panel always closes through panel ID 993; in test mode its object is also destroyed
		/// directly.
		/// </summary>
		private void Close(object param = null)
		{
			SystemOpenUtil.ClosePanel(993);
			if (TestType > 0)
			{
				GameObject.Destroy(Data.gameObject);
			}
		}


		#endregion
	}
}
