/*
 * Drives the dungeon tip side panel. It splits a '@'-separated description into pooled labels and
 * rewrites their countdown text on each Update. It switches the panel layout by ShowState in
 * response to button clicks, and slides the panel in and out of view. It also loads the hot spring
 * left panel and feeds it server messages. Every member first checks its static XLua hotfix
 * delegate and, when one is set, runs that instead of its own body. Hot spring messages are cached
 * in activityMsgDic under their message id before the asset load, so HotSpringLoadDone can find
 * them by that id.
 */
using System;
using System.Collections.Generic;
using DataLibrary;
using FuBenDisplayInfo;
using InterMsg;
using ServerInfoProto;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
	public partial class FBTipCtrlLogic
	{
		#region HotFix For Logic
		/// <summary>
		/// Hotfix delegates, one per member of this file. Each is null unless a Lua patch is
		/// installed. A non-null delegate replaces the whole body of the member it is named after
		/// and receives this plus that member's arguments. Each member copies its field to a local
		/// first, so the null check and the call use the same delegate.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_StringDesp;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_StringDesp;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_FreshLabels;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetDownAward;
		private static XLua.__XLua_Gen_Delegate56 __Hotfix0_TextPaiBan;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Update;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClearLabels;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ReSetRightDrag;
		private static XLua.__XLua_Gen_Delegate238 __Hotfix0_SetRightDrag;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_ShowState;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_ShowState;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ChangeLeftInfo;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowStateChange;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_isInScreen;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_isInScreen;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_InOutScreen;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlayAnim;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Button_Click;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Button1_Click;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Button2_Click;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_TaskTopClick;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Arrow_Click;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Label_Click;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GWGCLabel_Click;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_GWGCButton_Click;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_InitHotSpringData;
		private static XLua.__XLua_Gen_Delegate56 __Hotfix0_HotSpringLoadDone;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClearHotSpringData;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_HotSpringUpdateMainInfo;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ChecInkHotSpringMap;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_HotSpringUpdateExpInfo;
		#endregion

		/// <summary>
		/// The setter drives the label area. A non-empty value switches the top area to label mode:
		/// it hides the new panel and the left common block, drops rankInfo and TipInfo, rebuilds
		/// the labels and sets the background. A null or empty value only clears the labels.
		/// </summary>
		private string StringDesp
		{
			get
			{
				XLua.__XLua_Gen_Delegate25 hotfix0_get_StringDesp = __Hotfix0_get_StringDesp;
				string result;
				if (hotfix0_get_StringDesp != null)
				{
					result = hotfix0_get_StringDesp.Invoke(this);
				}
				else
				{
					result = this._stringDesp;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 hotfix0_set_StringDesp = __Hotfix0_set_StringDesp;
				if (hotfix0_set_StringDesp != null)
				{
					hotfix0_set_StringDesp.Invoke(this, value);
				}
				else
				{
					// Stored before FreshLabels runs, because FreshLabels reads the text back
					// through the getter.
					this._stringDesp = value;
					if (!string.IsNullOrEmpty(value))
					{
						GameObjectExpand.AFShow(FBTipCtrl.TopObj);
						GameObjectExpand.AFHide(FBTipCtrl.newPanel);
						GameObjectExpand.AFHide(FBTipCtrl.newPanel_go);
						GameObjectExpand.AFShow(FBTipCtrl.LabelTran.gameObject);
						GameObjectExpand.AFHide(FBTipCtrl.leftCommon_go);
						this.rankInfo = null;
						this.TipInfo = null;
						this.FreshLabels();
						this.SetBG(252, 294, Vector3.up * 3f);
					}
					else
					{
						this.ClearLabels();
					}
				}
			}
		}

		private void FreshLabels()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_FreshLabels = __Hotfix0_FreshLabels;
			if (hotfix0_FreshLabels != null)
			{
				hotfix0_FreshLabels.Invoke(this);
			}
			else
			{
				// Clearing first empties LabelText, so LabelText.Add below cannot hit a key left
				// over from the previous text.
				this.ClearLabels();
				if (!string.IsNullOrEmpty(this.StringDesp))
				{
					if (this.StringDesp.Contains("@"))
					{
						var list = new List<string>();
						list.AddRange(this.StringDesp.Split(new char[]
						{
							'@'
						}));
						if (this.fubenDownAward != null)
						{
							// Takes the award widget out of the label table while the labels are
							// rebuilt. SetDownAward moves it back into the table when awards
							// exist.
							this.fubenDownAward.transform.SetParent(FBTipCtrl.leftCommon_tf);
						}
						for (var i = 0; i < list.Count; i++)
						{
							var text = list[i];
							if (!string.IsNullOrEmpty(text))
							{
								// LabelText keeps the raw piece, including any '|' countdown
								// markers, so Update can rewrite the label from it later.
								this.LabelText.Add(i, text);
								UILabel uilabel;
								if (this.AllLabels.ContainsKey(i))
								{
									uilabel = this.AllLabels[i];
								}
								else
								{
									// A label is instantiated from LabelPrefab only when no label
									// exists yet for this index. After that it stays in AllLabels
									// for reuse.
									uilabel = UnityEngine.Object.Instantiate(FBTipCtrl.LabelPrefab).GetComponent<UILabel>();
									uilabel.gameObject.AFShow();
									this.AllLabels.Add(i, uilabel);
								}
								uilabel.gameObject.AFShow();
								uilabel.transform.parent = FBTipCtrl.LabelTran.GetComponentInChildren<UITable>().transform;
								uilabel.transform.localScale = Vector3.one;
								this.TextPaiBan(uilabel, text);
							}
						}
						// Runs one Update pass right away, so the new labels get their text,
						// bars removed, without waiting for the next tick. That pass also
						// lowers any countdown by one.
						this.Update(null);
						this.SetDownAward();
						// Repositioning runs after every label and the award widget are parented,
						// so the table layout includes them. ResetPosition then returns the scroll
						// view to its start.
						FBTipCtrl.LabelTran.GetComponentInChildren<UITable>().Reposition();
						FBTipCtrl.LabelTran.GetComponent<UIScrollView>().ResetPosition();
					}
				}
			}
		}

		/// <summary>
		/// While InstanceDungeonAward has entries, the award widget is created once under
		/// leftCommon_tf, refreshed, shown and moved into the label table. Otherwise an existing
		/// widget is only hidden, not destroyed. ChangeLeftInfo empties that award list.
		/// </summary>
		private void SetDownAward()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_SetDownAward = __Hotfix0_SetDownAward;
			if (hotfix0_SetDownAward != null)
			{
				hotfix0_SetDownAward.Invoke(this);
			}
			else if (InstanceDungeonViewData.InstanceDungeonAward.Count > 0)
			{
				if (this.fubenDownAward == null)
				{
					this.fubenDownAward = Global.AddWidget<ExperienceInLeftDisplayItemData>(FBTipCtrl.leftCommon_tf, FBTipCtrl.experienceInLeftDisplayItem_pref);
				}
				this.fubenDownAward.SetFubenDownAward();
				this.fubenDownAward.gameObject.AFShow();
				this.fubenDownAward.transform.SetParent(FBTipCtrl.LabelTran.GetComponentInChildren<UITable>().transform);
			}
			else if (this.fubenDownAward != null)
			{
				this.fubenDownAward.gameObject.AFHide();
			}
		}

		/// <summary>
		/// Splits the text on '#'. The part before the first '#' goes on the label, and the part
		/// after it, up to any second '#', goes on a child label named "ChildLabel". For example,
		/// "Kill#3/5" shows "Kill" with "3/5" beside it, while "A#B#C" drops "C". Without a sub
		/// text, an existing ChildLabel is left as it is.
		/// </summary>
		private void TextPaiBan(UILabel label, string input)
		{
			XLua.__XLua_Gen_Delegate56 hotfix0_TextPaiBan = __Hotfix0_TextPaiBan;
			if (hotfix0_TextPaiBan != null)
			{
				hotfix0_TextPaiBan.Invoke(this, label, input);
			}
			else
			{
				var text = input;
				var mainText = text;
				var subText = "";
				if (text.Contains("#"))
				{
					var array = text.Split(new char[]
					{
						'#'
					});
					if (array.Length != 0)
					{
						mainText = array[0];
					}
					if (array.Length > 1)
					{
						subText = array[1];
					}
				}
				label.text = mainText;
				// Resizes the collider to fit the new text, so the label's click area matches what
				// is shown.
				NGUITools.UpdateWidgetCollider(label.gameObject);
				if (!string.IsNullOrEmpty(subText))
				{
					var uilabel = Global.GetComponentInChild<UILabel>(label.transform, "ChildLabel");
					if (!uilabel)
					{
						// The child label is created once per parent label, at local x 140, and
						// found again by its name on later calls.
						uilabel = UnityEngine.Object.Instantiate(FBTipCtrl.LabelPrefab).GetComponent<UILabel>();
						uilabel.gameObject.AFShow();
						uilabel.transform.parent = label.transform;
						uilabel.transform.localScale = Vector3.one;
						uilabel.transform.localPosition = new Vector3(140f, 0f);
						uilabel.name = "ChildLabel";
					}
					uilabel.gameObject.AFShow();
					uilabel.text = subText;
					uilabel.width = 110;
					NGUITools.UpdateWidgetCollider(uilabel.gameObject);
				}
			}
		}

		/// <summary>
		/// Runs the per-tick label refresh. It first resets the XmlDataParse second counter to 0
		/// whenever the target is neither idle nor mount-idle. Then, while the panel is active, it
		/// sets each pooled label to its LabelText with every '|' removed. Only after setting the
		/// text does it lower the embedded countdown, so the number shown is the one from before
		/// this pass.
		/// </summary>
		private void Update(object param = null)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_Update = __Hotfix0_Update;
			if (hotfix0_Update != null)
			{
				hotfix0_Update.Invoke(this, param);
			}
			else
			{
				if (DisplayMap.mTarget != null)
				{
					if (!DisplayMap.mTarget.IsState(Player3DAnimator.STATE_IDLE_TAG) && !DisplayMap.mTarget.IsState(Player3DAnimator.STATE_MOUNT_IDLE_TAG))
					{
						XmlDataParse.mInstance.SetmSec(0);
					}
				}
				// Labels are refreshed only while the panel's GameObject is active.
				if (FBTipCtrl.gameObject.activeSelf)
				{
					if (this.AllLabels != null)
					{
						if (this.AllLabels.Count > 0)
						{
							foreach (var current in this.AllLabels)
							{
								// The Unity bool check skips labels whose objects have been
								// destroyed. The LabelText check skips labels hidden by
								// ClearLabels.
								if (current.Value && this.LabelText.ContainsKey(current.Key))
								{
									if (!string.IsNullOrEmpty(this.LabelText[current.Key]))
									{
										var text = this.LabelText[current.Key].Replace("|", "");
										current.Value.text = text;
										var array = this.LabelText[current.Key].Split(new char[]
										{
											'|'
										});
										// A countdown needs at least three '|' parts, with the
										// number in the second. For example, "Wait |3| s" displays
										// "Wait 3 s" and is stored back as "Wait |2| s". Parts
										// after the third are dropped when the string is rebuilt.
										if (array.Length > 2)
										{
											var countdownText = array[1];
											if (!string.IsNullOrEmpty(countdownText))
											{
												// Text that is not a number parses as 0. It then
												// drops to -1 and wraps to 15 below.
												var countdown = AFUtil.ParseInt(countdownText, 0);
												countdown--;
												if (countdown < 1)
												{
													// The countdown wraps instead of reaching zero. For
													// example, "|1|" is stored back as "|15|".
													countdown = 15;
												}
												this.LabelText[current.Key] = StringHelper.BuildString(new object[]
												{
													array[0],
													"|",
													countdown,
													"|",
													array[2]
												});
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Blanks and hides every pooled label but keeps it in AllLabels for FreshLabels to reuse.
		/// Emptying LabelText makes Update skip those labels.
		/// </summary>
		private void ClearLabels()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_ClearLabels = __Hotfix0_ClearLabels;
			if (hotfix0_ClearLabels != null)
			{
				hotfix0_ClearLabels.Invoke(this);
			}
			else
			{
				foreach (var current in this.AllLabels.Values)
				{
					if (current)
					{
						current.text = "";
						current.gameObject.AFHide();
					}
				}
				this.LabelText.Clear();
			}
		}

		private void ReSetRightDrag()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_ReSetRightDrag = __Hotfix0_ReSetRightDrag;
			if (hotfix0_ReSetRightDrag != null)
			{
				hotfix0_ReSetRightDrag.Invoke(this);
			}
			else
			{
				// Any exception from looking up or resetting the right scroll view is swallowed,
				// leaving the view where it was.
				try
				{
					FBTipCtrl.RightDrag.GetComponent<UIScrollView>().ResetPosition();
				}
				catch
				{
				}
			}
		}

		private void SetRightDrag(Vector4 vec)
		{
			XLua.__XLua_Gen_Delegate238 hotfix0_SetRightDrag = __Hotfix0_SetRightDrag;
			if (hotfix0_SetRightDrag != null)
			{
				hotfix0_SetRightDrag.Invoke(this, vec);
			}
		}

		/// <summary>
		/// ShowState values: -1 closes the panel, -2 is task mode, 0 shows the left tab, and any
		/// other value shows the right tab. ShowStateChange runs only when the value actually
		/// changes, so setting the current state again does nothing.
		/// </summary>
		private int ShowState
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 hotfix0_get_ShowState = __Hotfix0_get_ShowState;
				int result;
				if (hotfix0_get_ShowState != null)
				{
					result = hotfix0_get_ShowState.Invoke(this);
				}
				else
				{
					result = this._ShowState;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 hotfix0_set_ShowState = __Hotfix0_set_ShowState;
				if (hotfix0_set_ShowState != null)
				{
					hotfix0_set_ShowState.Invoke(this, value);
				}
				else if (this._ShowState != value)
				{
					this._ShowState = value;
					this.ShowStateChange();
				}
			}
		}

		/// <summary>
		/// First clears the dungeon awards, hides the arrow and shows the panel frame. It then
		/// refreshes only the first left panel view that exists, checked in the order tumo boss,
		/// world boss, god power boss. Data comes from messages cached in activityMsgDic by message
		/// id, or from godpowerBossLeftData.
		/// </summary>
		private void ChangeLeftInfo()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_ChangeLeftInfo = __Hotfix0_ChangeLeftInfo;
			if (hotfix0_ChangeLeftInfo != null)
			{
				hotfix0_ChangeLeftInfo.Invoke(this);
			}
			else
			{
				if (InstanceDungeonViewData.InstanceDungeonAward != null && InstanceDungeonViewData.InstanceDungeonAward.Count > 0)
				{
					InstanceDungeonViewData.InstanceDungeonAward.Clear();
				}
				FBTipCtrl.Arrow.gameObject.AFHide();
				FBTipCtrl.mObj.AFShow();
				if (this.tumoBossLeftPanelView != null)
				{
					FBTipCtrl.TopObj.AFHide();
					// The tumo boss layout also hides the voice channel button, the mini task list
					// and the seven-day UI, and sends Activity_State with false.
					MsgDispatch.SendMsg("Activity_State", false, false);
					Global.uiMsgReceive._DisplayGround._LeftTopController.yuyinpindao2_go.AFHide();
					Global.uiMsgReceive._MiniTaskController.gameObject.AFHide();
					if (Global.uiMsgReceive.littleMap != null)
					{
						Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(false);
					}
					FBTipCtrl.RightObj.AFHide();
					if (this.activityMsgDic.ContainsKey(201302))
					{
						this.tumoBossLeftPanelView.FreshPanel(this.activityMsgDic[201302] as BossMeet.S_C_HurtRank);
					}
				}
				else if (this.worldBossLeftPanelView != null)
				{
					FBTipCtrl.TopObj.AFHide();
					FBTipCtrl.RightObj.AFHide();
					if (this.activityMsgDic.ContainsKey(201302))
					{
						this.worldBossLeftPanelView.FreshPanel(this.activityMsgDic[201302] as BossMeet.S_C_HurtRank);
					}
					// For the world boss view, the 3628 country ranking takes priority over 201302
					// for the second refresh.
					if (this.activityMsgDic.ContainsKey(3628))
					{
						this.worldBossLeftPanelView.FreshPanel_CountryRank(this.activityMsgDic[3628] as FuBenDisplayInfo.S_C_InjuryRanking);
					}
					else if (this.activityMsgDic.ContainsKey(201302))
					{
						this.worldBossLeftPanelView.FreshPanel(this.activityMsgDic[201302] as BossMeet.S_C_HurtRank);
					}
				}
				else if (this.godPowerBossLeftPanelView != null)
				{
					Global.uiMsgReceive._MiniTaskController.gameObject.AFHide();
					if (Global.uiMsgReceive.littleMap != null)
					{
						Global.uiMsgReceive.littleMap.CheckShowSevenDayUI(false);
					}
					FBTipCtrl.RightObj.AFHide();
					FBTipCtrl.TopObj.AFShow();
					if (this.godpowerBossLeftData != null)
					{
						this.godPowerBossLeftPanelView.FreshPanel(this.godpowerBossLeftData);
					}
				}
			}
		}

		/// <summary>
		/// Applies the layout for the current ShowState. -1 resets the panel: it clears
		/// ServerChange, rankInfo, TipInfo and GWGCList, hides the panel parts, shows the top, and
		/// destroys the player model. -2 keeps the top and refreshes the cross-server boss panel
		/// from message 999999 when in a cross-server war. Every other state slides the panel into
		/// view and picks the tab shown on Button2Font.
		/// </summary>
		private void ShowStateChange()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_ShowStateChange = __Hotfix0_ShowStateChange;
			if (hotfix0_ShowStateChange != null)
			{
				hotfix0_ShowStateChange.Invoke(this);
			}
			else
			{
				if (this.ShowState == -1)
				{
					this.ServerChange = false;
					this.rankInfo = null;
					this.TipInfo = null;
					this.GWGCList.Clear();
					FBTipCtrl.mObj.AFHide();
					FBTipCtrl.mArrow.AFHide();
					FBTipCtrl.newPanel.AFHide();
					FBTipCtrl.TopObj.AFShow();
					FBTipCtrl.LabelTran.gameObject.AFHide();
					FBTipCtrl.newPanel_go.AFHide();
					this.DestroyPlayer();
					// -1 and -2 both send Activity_State with true and hide the mini team. Any
					// other state sends false.
					MsgDispatch.SendMsg("Activity_State", true, true);
					MsgDispatch.SendMsg("miniTeam_Hide", null, true);
				}
				else if (this.ShowState == -2)
				{
					this.ServerChange = false;
					this.GWGCList.Clear();
					FBTipCtrl.mObj.AFHide();
					FBTipCtrl.mArrow.AFHide();
					MsgDispatch.SendMsg("Activity_State", true, true);
					MsgDispatch.SendMsg("miniTeam_Hide", null, true);
					if (this.secretBossLeftPanelData != null)
					{
						if (this.IsShowInCrossServerWar())
						{
							this.secretBossLeftPanelData.selectEffect_spr.gameObject.AFHide();
							if (this.activityMsgDic.ContainsKey(999999))
							{
								this.secretBossLeftPanelData.FreshCrossServerBossPanel(this.activityMsgDic[999999] as ServerInfoProto.SC_LeftBossWindow, this.crossServerBossDateTimeDic);
							}
						}
					}
				}
				else
				{
					FBTipCtrl.mObj.AFShow();
					FBTipCtrl.mArrow.AFShow();
					// Goes through the isInScreen setter, which snaps the panel in only if it was
					// out and always clears isInAnim.
					this.isInScreen = true;
					MsgDispatch.SendMsg("Activity_State", false, true);
					if (this.ShowState == 0)
					{
						MsgDispatch.SendMsg("miniTeam_Hide", null, true);
						// The selection marker is parented under the button for the current tab
						// and reset to its local origin.
						FBTipCtrl.selectTf.SetParent(FBTipCtrl.buttonSpr1.transform);
						FBTipCtrl.selectTf.AFSetXYZ(0f, 0f, 0f);
						FBTipCtrl.RightObj.AFHide();
						FBTipCtrl.LeftObj.AFShow();
						FBTipCtrl.Name_lbl.gameObject.SetActive(FBTipCtrl.LeftObj.activeSelf);
						if (this.secretBossLeftPanelData != null)
						{
							// The left tab uses the secret boss panel only when Button2 reads
							// littleMonsterStr. It takes the first cached message present, in the
							// order 200702, 202302, 203002.
							if (FBTipCtrl.Button2Font.text == this.littleMonsterStr)
							{
								this.secretBossLeftPanelData.selectEffect_spr.gameObject.AFHide();
								if (this.activityMsgDic.ContainsKey(200702))
								{
									this.secretBossLeftPanelData.FreshPanel(this.activityMsgDic[200702] as SecretBoss.Msg_S2C_SecretBoss_LeadPanleInfo);
								}
								else if (this.activityMsgDic.ContainsKey(202302))
								{
									this.secretBossLeftPanelData.FreshPanel(this.activityMsgDic[202302] as PowerBoss.Msg_S2C_PowerBoss_LeadPanleInfo);
								}
								else if (this.activityMsgDic.ContainsKey(203002))
								{
									this.secretBossLeftPanelData.FreshPanel(this.activityMsgDic[203002] as SupremeBoss.s_c_supremeBoss_leadPanleInfo);
								}
							}
							else if (this.IsShowInCrossServerWar())
							{
								if (this.activityMsgDic.ContainsKey(999999))
								{
									this.secretBossLeftPanelData.FreshCrossServerBossPanel(this.activityMsgDic[999999] as ServerInfoProto.SC_LeftBossWindow, this.crossServerBossDateTimeDic);
								}
							}
						}
						FBTipCtrl.LabelTran.GetComponentInChildren<UITable>().Reposition();
						FBTipCtrl.LabelTran.GetComponent<UIScrollView>().ResetPosition();
					}
					else
					{
						FBTipCtrl.selectTf.SetParent(FBTipCtrl.buttonSpr2.transform);
						FBTipCtrl.selectTf.AFSetXYZ(0f, 0f, 0f);
						FBTipCtrl.LeftObj.AFHide();
						FBTipCtrl.Name_lbl.gameObject.SetActive(FBTipCtrl.LeftObj.activeSelf);
						// The team tab, or any god power boss view, shows the mini team. It is not
						// shown when the map has no mapinfo entry or its _special field contains
						// "cannotgroup".
						if (FBTipCtrl.Button2Font.text == this.teamStr || this.godPowerBossLeftPanelView != null)
						{
							var mapinfoDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
							if (mapinfoDB != null && !mapinfoDB._special.Contains("cannotgroup"))
							{
								MsgDispatch.SendMsg("miniTeam_Show", Vector3.zero, true);
							}
						}
						else
						{
							// On the right tab, littleMonsterStr reopens the left panel in normal
							// monster mode. Any other text shows the right side, with the player
							// list for campStr and the help label otherwise.
							var text = FBTipCtrl.Button2Font.text;
							if (text == this.littleMonsterStr)
							{
								FBTipCtrl.LeftObj.AFShow();
								FBTipCtrl.Name_lbl.gameObject.SetActive(FBTipCtrl.LeftObj.activeSelf);
								if (this.secretBossLeftPanelData != null)
								{
									this.secretBossLeftPanelData.ShowNormalMonster(0);
								}
								FBTipCtrl.LabelTran.GetComponentInChildren<UITable>().Reposition();
								FBTipCtrl.LabelTran.GetComponent<UIScrollView>().ResetPosition();
							}
							else
							{
								FBTipCtrl.RightObj.AFShow();
								if (FBTipCtrl.Button2Font.text == this.campStr)
								{
									FBTipCtrl.HelpLabel.gameObject.AFHide();
									FBTipCtrl.playerTran.gameObject.AFShow();
								}
								else
								{
									FBTipCtrl.playerTran.gameObject.AFHide();
									FBTipCtrl.HelpLabel.gameObject.AFShow();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The setter calls InOutScreen only when the value changes, but always clears isInAnim, so
		/// PlayAnim can run again after any assignment.
		/// </summary>
		private bool isInScreen
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 hotfix0_get_isInScreen = __Hotfix0_get_isInScreen;
				bool result;
				if (hotfix0_get_isInScreen != null)
				{
					result = hotfix0_get_isInScreen.Invoke(this);
				}
				else
				{
					result = this._isInScreen;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 hotfix0_set_isInScreen = __Hotfix0_set_isInScreen;
				if (hotfix0_set_isInScreen != null)
				{
					hotfix0_set_isInScreen.Invoke(this, value);
				}
				else
				{
					if (this._isInScreen != value)
					{
						this._isInScreen = value;
						this.InOutScreen();
					}
					this.isInAnim = false;
				}
			}
		}

		/// <summary>
		/// Snaps the arrow rotation and the panel x position to their in or out values with no
		/// animation.
		/// </summary>
		private void InOutScreen()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_InOutScreen = __Hotfix0_InOutScreen;
			if (hotfix0_InOutScreen != null)
			{
				hotfix0_InOutScreen.Invoke(this);
			}
			else
			{
				FBTipCtrl.Arrow.transform.localEulerAngles = (this.isInScreen ? this.ArrowInAngles : this.ArrowOutAngles);
				FBTipCtrl.mObj.transform.AFSetX(this.isInScreen ? this.KuangInPos : this.KuangOutPos);
			}
		}

		/// <summary>
		/// Ignores clicks while isInAnim is set. Otherwise it tweens the panel frame once over
		/// AnimTime, from its current x to the opposite side, keeping y, and starts the SetPanelPos
		/// coroutine. isInScreen is not changed here, and isInAnim stays true until the isInScreen
		/// setter runs. The mini team is told to move left when the panel is leaving, that is while
		/// isInScreen is still true, and right when it is entering.
		/// </summary>
		private void PlayAnim()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_PlayAnim = __Hotfix0_PlayAnim;
			if (hotfix0_PlayAnim != null)
			{
				hotfix0_PlayAnim.Invoke(this);
			}
			else
			{
				if (this.isInAnim)
				{
					return;
				}
				this.isInAnim = true;
				var from = new Vector3(FBTipCtrl.mObj.transform.localPosition.x, FBTipCtrl.mObj.transform.localPosition.y);
				var to = new Vector3((this.isInScreen ? this.KuangOutPos : this.KuangInPos), FBTipCtrl.mObj.transform.localPosition.y);
				TweenPosition tweenPosition = TweenPosition.Begin(FBTipCtrl.mObj, AnimTime, to);
				tweenPosition.from = from;
				tweenPosition.to = to;
				tweenPosition.delay = 0f;
				tweenPosition.style = UITweener.Style.Once;
				FBTipCtrl.StartCoroutine(this.SetPanelPos());
				MsgDispatch.SendMsg(this.isInScreen ? "miniTeam_MoveLeft" : "miniTeam_MoveRight", null, true);
			}
		}

		/// <summary>
		/// Reads its target from rankInfo.mRankInfo, so rankInfo must be set before this handler
		/// fires.
		/// </summary>
		private void Button_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_Button_Click = __Hotfix0_Button_Click;
			if (hotfix0_Button_Click != null)
			{
				hotfix0_Button_Click.Invoke(this, param);
			}
			else
			{
				this.ButtonSound();
				// A positive UID opens that panel. Otherwise the only action is sending the lua
				// message on an "calbevo" map whose button text matches the G_W_L_P_5 tip.
				if (this.rankInfo.mRankInfo.UID > 0)
				{
					SystemOpenUtil.OpenPanel(this.rankInfo.mRankInfo.UID, null, false, null, 0);
				}
				else
				{
					var tip = Global.GetTip("G_W_L_P_5", new object[0]);
					if (this.rankInfo.mRankInfo.buttonFont == tip && Global.GetMapID().Contains("calbevo"))
					{
						Global.mInterClient.LuaMsg("calbevo", 600, "");
					}
				}
			}
		}

		/// <summary>
		/// When LeftText equals taskStr the click goes to task state -2; otherwise it goes to the
		/// left tab, state 0.
		/// </summary>
		private void Button1_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_Button1_Click = __Hotfix0_Button1_Click;
			if (hotfix0_Button1_Click != null)
			{
				hotfix0_Button1_Click.Invoke(this, param);
			}
			else
			{
				this.ButtonSound();
				if (this.LeftText == this.taskStr)
				{
					if (this.ShowState != -2)
					{
						this.ShowState = -2;
					}
				}
				else if (this.ShowState != 0)
				{
					this.ShowState = 0;
				}
			}
		}

		/// <summary>
		/// A Button2 label reading taskStr goes to task state -2. Otherwise the first click
		/// switches to the right tab, state 1. Clicking again while already in state 1 opens the
		/// team window when the label is teamStr.
		/// </summary>
		private void Button2_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_Button2_Click = __Hotfix0_Button2_Click;
			if (hotfix0_Button2_Click != null)
			{
				hotfix0_Button2_Click.Invoke(this, param);
			}
			else
			{
				this.ButtonSound();
				if (FBTipCtrl.Button2Font.text == this.taskStr)
				{
					this.ShowState = -2;
				}
				else if (this.ShowState != 1)
				{
					this.ShowState = 1;
				}
				else if (FBTipCtrl.Button2Font.text == this.teamStr)
				{
					InterGroupMember.OpenTeam(null);
				}
			}
		}

		/// <summary>
		/// param must be a string: any other type throws InvalidCastException, and null throws at
		/// Equals. The handler sets LeftText and relabels Button2 as taskStr. It then picks the
		/// state by comparing param with localized tips: the monster tip gives 0, O_P_5 gives 1,
		/// and anything else gives -2.
		/// </summary>
		private void TaskTopClick(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_TaskTopClick = __Hotfix0_TaskTopClick;
			if (hotfix0_TaskTopClick != null)
			{
				hotfix0_TaskTopClick.Invoke(this, param);
			}
			else
			{
				if (this.IsShowInCrossServerWar())
				{
					this.LeftText = Global.GetTip("N_B_L_10943", new object[0]);
				}
				else
				{
					this.LeftText = this.boss;
				}
				FBTipCtrl.Button2Font.text = this.taskStr;
				var text = (string)param;
				if (text.Equals(Global.GetTip("Npc_M_moster", new object[0])))
				{
					this.ShowState = 0;
				}
				else if (text.Equals(Global.GetTip("O_P_5", new object[0])))
				{
					this.ShowState = 1;
				}
				else
				{
					this.ShowState = -2;
				}
			}
		}

		private void Arrow_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_Arrow_Click = __Hotfix0_Arrow_Click;
			if (hotfix0_Arrow_Click != null)
			{
				hotfix0_Arrow_Click.Invoke(this, param);
			}
			else
			{
				this.ButtonSound();
				this.PlayAnim();
			}
		}

		/// <summary>
		/// param is the clicked GameObject. The text of its UILabel is turned into a URL event, and
		/// a non-empty result is parsed as link text.
		/// </summary>
		private void Label_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_Label_Click = __Hotfix0_Label_Click;
			if (hotfix0_Label_Click != null)
			{
				hotfix0_Label_Click.Invoke(this, param);
			}
			else
			{
				var uRLEvent = Global.GetURLEvent(((GameObject)param).GetComponent<UILabel>().text);
				if (!string.IsNullOrEmpty(uRLEvent))
				{
					XmlDataParse.mInstance.ParseLinkText(uRLEvent, "", false, 0, false);
				}
			}
		}

		/// <summary>
		/// Hides the ZhiYinObj child before searching. It then looks for the GWGCList entry whose
		/// nKey, as a string, equals the clicked object's name. Only a match follows the link in
		/// the "Content" child label, setting DisplayMap.mIsDoTask first. The search stops at the
		/// first match.
		/// </summary>
		private void GWGCLabel_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_GWGCLabel_Click = __Hotfix0_GWGCLabel_Click;
			if (hotfix0_GWGCLabel_Click != null)
			{
				hotfix0_GWGCLabel_Click.Invoke(this, param);
			}
			else
			{
				var gameObject = (GameObject)param;
				var tf = Global.GetComponentInChild<Transform>(gameObject.transform, "ZhiYinObj");
				tf.gameObject.AFHide();
				var enumerator = this.GWGCList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					var current = enumerator.Current;
					var nKey = current.nKey;
					if (nKey.ToString() == gameObject.name)
					{
						var tf2 = Global.GetComponentInChild<UILabel>(gameObject.transform, "Content");
						var uRLEvent = Global.GetURLEvent(tf2.text);
						if (!string.IsNullOrEmpty(uRLEvent))
						{
							DisplayMap.mIsDoTask = true;
							XmlDataParse.mInstance.ParseLinkText(uRLEvent, "", false, 0, false);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// The clicked object's name is parsed as the entry key, giving 0 when it is not a number.
		/// For the matching entry, a positive _tips value shows that help page and takes priority
		/// over _button. Otherwise the first ';' field of _button is opened as a panel id; for
		/// example, "305;x" opens panel 305.
		/// </summary>
		private void GWGCButton_Click(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_GWGCButton_Click = __Hotfix0_GWGCButton_Click;
			if (hotfix0_GWGCButton_Click != null)
			{
				hotfix0_GWGCButton_Click.Invoke(this, param);
			}
			else
			{
				var buttonKey = AFUtil.ParseInt(((GameObject)param).name, 0);
				var enumerator = this.GWGCList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					var current = enumerator.Current;
					var nKey = current.nKey;
					if (nKey == buttonKey)
					{
						var fbleftdisplyDB = JsonDB.Get_fbleftdisplyDB(current.nKey);
						var _tips = fbleftdisplyDB._tips;
						var _button = fbleftdisplyDB._button;
						if (_tips > 0)
						{
							MsgDispatch.SendMsg("PubHelp_ShowHelp", _tips, true);
						}
						else if (!string.IsNullOrEmpty(_button))
						{
							var array = _button.Split(new char[]
							{
								';'
							});
							var map = AFUtil.ParseInt(array[0], 0);
							SystemOpenUtil.OpenPanel(map, null, false, null, 0);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Starts the asset load only while no hot spring panel exists. The message id is passed
		/// through as the callback's param.
		/// </summary>
		private void InitHotSpringData(int key)
		{
			XLua.__XLua_Gen_Delegate4 hotfix0_InitHotSpringData = __Hotfix0_InitHotSpringData;
			if (hotfix0_InitHotSpringData != null)
			{
				hotfix0_InitHotSpringData.Invoke(this, key);
			}
			else if (this.hotSpringLeftData == null)
			{
				this.LoadLeftPanelAssetBundle("hotspringleftpanel", new LoadCallback(this.HotSpringLoadDone), key);
			}
		}

		/// <summary>
		/// Builds the hot spring panel under LeftObj from the loaded prefab, or logs an error and
		/// returns if nothing loaded. If two loads finish, the second callback sees
		/// hotSpringLeftData already set and reuses it. Only the first call after ServerChange was
		/// cleared switches to state 0.
		/// </summary>
		private void HotSpringLoadDone(object retVal, object param)
		{
			XLua.__XLua_Gen_Delegate56 hotfix0_HotSpringLoadDone = __Hotfix0_HotSpringLoadDone;
			if (hotfix0_HotSpringLoadDone != null)
			{
				hotfix0_HotSpringLoadDone.Invoke(this, retVal, param);
			}
			else
			{
				if (this.hotSpringLeftData == null)
				{
					if (retVal == null)
					{
						LoggerHelper.Error("加载瑶池温泉面板失败！！！", null, false);
						return;
					}
					this.hotSpringLeftData = Global.AddWidget<HotSpringLeftPanelData>(FBTipCtrl.LeftObj.transform, retVal as GameObject);
				}
				if (this.hotSpringLeftData == null)
				{
					LoggerHelper.Error("初始化瑶池温泉面板失败！！！", null, false);
					return;
				}
				if (!this.ServerChange)
				{
					this.ServerChange = true;
					this.ShowState = 0;
				}
				this.LeftText = this.hotSpringName;
				// Setting an empty StringDesp runs ClearLabels through the setter.
				this.StringDesp = "";
				this.SetBG(0, 0, Vector3.up * 3f);
				this.SetHelpMsg(120, true);
				// param is the boxed int key from InitHotSpringData. The cached message for that
				// id is applied: 200601 as main info, 200602 as exp info, 200603 as boss refresh
				// time.
				var msgId = (int)param;
				if (this.activityMsgDic.ContainsKey(msgId))
				{
					switch (msgId)
					{
					case 200601:
						this.hotSpringLeftData.Init(this.activityMsgDic[msgId] as Sauna.Msg_S2C_Sauna_Update_Main_Info);
						break;
					case 200602:
						this.hotSpringLeftData.InitExp(this.activityMsgDic[msgId] as Sauna.Msg_S2C_Sauna_Update_Exp_Info);
						break;
					case 200603:
						this.hotSpringLeftData.InitBossTime(this.activityMsgDic[msgId] as Sauna.Msg_S2C_Send_BossRefreshTime);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Destroys the panel and drops the reference, so the next hot spring message starts a
		/// fresh load. It also blanks the help text and tells HotSpringPanelLogic to update the
		/// player boat message.
		/// </summary>
		private void ClearHotSpringData()
		{
			XLua.__XLua_Gen_Delegate0 hotfix0_ClearHotSpringData = __Hotfix0_ClearHotSpringData;
			if (hotfix0_ClearHotSpringData != null)
			{
				hotfix0_ClearHotSpringData.Invoke(this);
			}
			else if (this.hotSpringLeftData != null)
			{
				UnityEngine.Object.Destroy(this.hotSpringLeftData.gameObject);
				this.hotSpringLeftData = null;
				FBTipCtrl.HelpLabel.text = "";
				ModelManager.Instance.Get<HotSpringPanelLogic>().SetPlayerBoatMsg();
			}
		}

		/// <summary>
		/// Ignored off sauna maps and for a null message. Before the panel exists, the message is
		/// cached under 200601 and a load is started, and HotSpringLoadDone applies it. Once the
		/// panel exists, the message is applied directly.
		/// </summary>
		private void HotSpringUpdateMainInfo(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_HotSpringUpdateMainInfo = __Hotfix0_HotSpringUpdateMainInfo;
			if (hotfix0_HotSpringUpdateMainInfo != null)
			{
				hotfix0_HotSpringUpdateMainInfo.Invoke(this, param);
			}
			else
			{
				var msg_S2C_Sauna_Update_Main_Info = (Sauna.Msg_S2C_Sauna_Update_Main_Info)param;
				if (this.ChecInkHotSpringMap())
				{
					if (msg_S2C_Sauna_Update_Main_Info != null)
					{
						if (this.hotSpringLeftData == null)
						{
							this.activityMsgDic[200601] = msg_S2C_Sauna_Update_Main_Info;
							this.InitHotSpringData(200601);
						}
						else
						{
							this.hotSpringLeftData.Init(msg_S2C_Sauna_Update_Main_Info);
						}
					}
				}
			}
		}

		private bool ChecInkHotSpringMap()
		{
			XLua.__XLua_Gen_Delegate1 hotfix0_ChecInkHotSpringMap = __Hotfix0_ChecInkHotSpringMap;
			bool result;
			if (hotfix0_ChecInkHotSpringMap != null)
			{
				result = hotfix0_ChecInkHotSpringMap.Invoke(this);
			}
			else
			{
				// True when the current map id contains "sauna", using the case-sensitive ordinal
				// match of string.Contains.
				if (Global.mInterClient.mMap.mMap_ID.Contains("sauna"))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Works like HotSpringUpdateMainInfo, for exp messages cached under 200602.
		/// </summary>
		private void HotSpringUpdateExpInfo(object param)
		{
			XLua.__XLua_Gen_Delegate5 hotfix0_HotSpringUpdateExpInfo = __Hotfix0_HotSpringUpdateExpInfo;
			if (hotfix0_HotSpringUpdateExpInfo != null)
			{
				hotfix0_HotSpringUpdateExpInfo.Invoke(this, param);
			}
			else
			{
				var msg_S2C_Sauna_Update_Exp_Info = (Sauna.Msg_S2C_Sauna_Update_Exp_Info)param;
				if (this.ChecInkHotSpringMap() && msg_S2C_Sauna_Update_Exp_Info != null)
				{
					if (this.hotSpringLeftData == null)
					{
						this.activityMsgDic[200602] = msg_S2C_Sauna_Update_Exp_Info;
						this.InitHotSpringData(200602);
					}
					else
					{
						this.hotSpringLeftData.InitExp(msg_S2C_Sauna_Update_Exp_Info);
					}
				}
			}
		}
	}
}
