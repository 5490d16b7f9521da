/*
 * Configures one minimap marker from a dictionary of point attributes. The constructor listens for
 * "MiniMapNpcPointLogic_Awake". Awake binds the first MiniMapNpcPointData it receives and installs
 * Destroy and InitData as that object's logic callbacks, so the data object drives the rest.
 * InitData sets, in order, the marker's visibility, label text, position, sprite, label colour and
 * offset, and label pivot. Destroy unregisters the Awake listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace DataLibrary
{
	internal class MiniMapNpcPointViewData
	{
		public MiniMapNpcPointViewData()
		{
			MsgDispatch.AddListener("MiniMapNpcPointLogic_Awake", this.Awake);
		}

		/// <summary>
		/// Only the first Awake binds. Once m_miniMapNpcData is set, later Awake messages are
		/// ignored, so one instance serves one marker. The param must be a MiniMapNpcPointData or
		/// the cast throws.
		/// </summary>
		private void Awake(object param)
		{
			bool hasData = null != this.m_miniMapNpcData;
			if (!hasData)
			{
				this.m_miniMapNpcData = (MiniMapNpcPointData)param;
				this.m_miniMapNpcData.LogicDestroy = new DataCallLogic(this.Destroy);
				this.m_miniMapNpcData.LogicInitData = new DataCallLogic(this.InitData);
			}
		}

		/// <summary>
		/// Unregisters the same Awake handler the constructor added. The callbacks already
		/// installed on the data object stay in place.
		/// </summary>
		private void Destroy(object param)
		{
			MsgDispatch.RemoveListener("MiniMapNpcPointLogic_Awake", this.Awake);
		}

		/// <summary>
		/// param must be a Dictionary&lt;string, object&gt;. The recognised keys are type, name,
		/// defId, pos, monsterType and rot. An absent key leaves the matching part of the marker
		/// untouched, except a missing rot, which recentres the label pivot.
		/// </summary>
		private void InitData(object param)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			int pointType = 0;
			// The marker is shown first so each call starts visible. Only a name_show of "1" below
			// hides it again.
			this.m_miniMapNpcData.m_Point.gameObject.AFShow();
			bool hasType = dictionary.ContainsKey("type");
			if (hasType)
			{
				// A missing type leaves pointType at 0, which selects the monster branch of the
				// switch. 0 is also the fallback argument passed to ParseInt.
				pointType = AFUtil.ParseInt(dictionary["type"].ToString(), 0);
			}
			bool hasName = dictionary.ContainsKey("name");
			if (hasName)
			{
				try
				{
					try
					{
						// Without a usable defId or npc definition, the label takes
						// dictionary["name"], and a definition with an empty name_show does the
						// same. A name_show of "1" clears the label and hides the marker. Any
						// other name_show leaves the label text as it was.
						bool hasDefId = dictionary.ContainsKey("defId");
						if (hasDefId)
						{
							int npcDefId = dictionary["defId"].ToString().AFToInt(0);
							bool isValidDefId = npcDefId != 0;
							if (isValidDefId)
							{
								bool hasNpcDef = JsonDB.Get_npcdefDB(npcDefId) != null;
								if (hasNpcDef)
								{
									string name_show = JsonDB.Get_npcdefDB(npcDefId)._name_show;
									bool noNameShow = string.IsNullOrEmpty(name_show);
									if (noNameShow)
									{
										this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
									}
									else
									{
										bool hideName = name_show.Equals("1");
										if (hideName)
										{
											this.m_miniMapNpcData.m_NameLab.text = "";
											this.m_miniMapNpcData.m_Point.gameObject.AFHide();
										}
									}
								}
								else
								{
									this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
								}
							}
							else
							{
								this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
							}
						}
						else
						{
							this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
						}
					}
					catch
					{
						// An exception from the defId lookup falls back to the plain name. If even
						// that throws, the outer catch drops it and setup continues.
						this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
					}
				}
				catch
				{
				}
			}
			bool hasPos = dictionary.ContainsKey("pos");
			if (hasPos)
			{
				// This is an unboxing cast. The value must be a boxed Vector2, otherwise it throws
				// and the rest of InitData is skipped.
				this.m_miniMapNpcData.m_PosV2 = (Vector2)dictionary["pos"];
			}
			Color col = ColorFormatHelper.CreateColor(224, 142, 0, 255);
			Color c = ColorFormatHelper.CreateColor(203, 10, 5, 255);
			Color col2 = ColorFormatHelper.CreateColor(7, 135, 7, 255);
			switch (pointType)
			{
			case 0:
			{
				// Only markers with a monsterType get a monster-specific sprite and the label
				// offset of 18. Without it, sprite and offset stay as they were, but the monster
				// name colour below still applies.
				bool hasMonsterType = dictionary.ContainsKey("monsterType");
				if (hasMonsterType)
				{
					this.m_miniMapNpcData.m_NameLab.transform.AFSetY(18f);
					string monsterType = dictionary["monsterType"].ToString();
					if (monsterType != null)
					{
						// Maps monsterType codes to sprites. Codes 1, 2 and 3 are bosses with a
						// name suffix and label y 23. Codes 4 to 7 pick shuijing14 to shuijing17,
						// and 9 also clears the label. Codes 10 to 12 pick their own sprites. Any
						// other code, for example "8", fails every test and ends at
						// img_dt_macheicon.
						if (!(monsterType == "1"))
						{
							if (!(monsterType == "2"))
							{
								if (!(monsterType == "3"))
								{
									if (!(monsterType == "4"))
									{
										if (!(monsterType == "5"))
										{
											if (!(monsterType == "6"))
											{
												if (!(monsterType == "7"))
												{
													if (!(monsterType == "9"))
													{
														if (!(monsterType == "10"))
														{
															if (!(monsterType == "11"))
															{
																if (monsterType == "12")
																{
																	this.m_miniMapNpcData.m_Point.spriteName = "img_df_lan";
																}
																else
																{
																	this.m_miniMapNpcData.m_Point.spriteName = "img_dt_macheicon";
																}
															}
															else
															{
																this.m_miniMapNpcData.m_Point.spriteName = "img_wf_lan";
															}
														}
														else
														{
															this.m_miniMapNpcData.m_Point.spriteName = "img_df_hong";
														}
													}
													else
													{
														this.m_miniMapNpcData.m_Point.spriteName = "img_wf_hong";
														this.m_miniMapNpcData.m_NameLab.text = "";
													}
												}
												else
												{
													this.m_miniMapNpcData.m_Point.spriteName = "shuijing17";
												}
											}
											else
											{
												this.m_miniMapNpcData.m_Point.spriteName = "shuijing16";
											}
										}
										else
										{
											this.m_miniMapNpcData.m_Point.spriteName = "shuijing15";
										}
									}
									else
									{
										this.m_miniMapNpcData.m_Point.spriteName = "shuijing14";
									}
								}
								else
								{
									this.m_miniMapNpcData.m_NameLab.text += Global.GetTip("M_M_N_P_L_10933", new object[0]);
									this.m_miniMapNpcData.m_Point.spriteName = "img_dt_boss";
									this.m_miniMapNpcData.m_NameLab.transform.AFSetY(23f);
								}
							}
							else
							{
								// Type 2 appends a fixed "(Boss)", while types 1 and 3 append the
								// text returned by Global.GetTip.
								this.m_miniMapNpcData.m_NameLab.text += "(Boss)";
								this.m_miniMapNpcData.m_Point.spriteName = "img_dt_boss";
								this.m_miniMapNpcData.m_NameLab.transform.AFSetY(23f);
							}
						}
						else
						{
							this.m_miniMapNpcData.m_NameLab.text += Global.GetTip("M_M_N_P_L_10933", new object[0]);
							this.m_miniMapNpcData.m_Point.spriteName = "img_dt_boss";
							this.m_miniMapNpcData.m_NameLab.transform.AFSetY(23f);
						}
					}
					else
					{
						this.m_miniMapNpcData.m_Point.spriteName = "img_dt_macheicon";
					}
				}
				// Applied to every type-0 marker, whether or not monsterType was present.
				this.m_miniMapNpcData.m_NameLab.color = this.m_miniMapNpcData.monsterNameColor;
				break;
			}
			// Types 1 and 2 set sprite, colour and offset unconditionally. A pointType other than
			// 0, 1 or 2 changes none of them.
			case 1:
				this.m_miniMapNpcData.m_Point.spriteName = "img_dt_dian1";
				this.m_miniMapNpcData.m_NameLab.color = this.m_miniMapNpcData.npcNameColor;
				this.m_miniMapNpcData.m_NameLab.transform.AFSetY(18f);
				break;
			case 2:
				this.m_miniMapNpcData.m_Point.spriteName = "img_dt_csd";
				this.m_miniMapNpcData.m_NameLab.color = this.m_miniMapNpcData.flyPointColor;
				this.m_miniMapNpcData.m_NameLab.transform.AFSetY(23f);
				break;
			}
			// NGUI's MakePixelPerfect resizes the sprite to its native size, so it must run after
			// the sprite name is chosen.
			this.m_miniMapNpcData.m_Point.MakePixelPerfect();
			bool hasRot = dictionary.ContainsKey("rot");
			if (hasRot)
			{
				// The cast requires a string value. "left" anchors the label by its right edge so
				// the text extends left of the point, and "right" does the reverse. Any other
				// string keeps the current pivot.
				string rot = (string)dictionary["rot"];
				bool isLeft = rot.Equals("left");
				if (isLeft)
				{
					this.m_miniMapNpcData.m_NameLab.pivot = UIWidget.Pivot.Right;
				}
				else
				{
					bool isRight = rot.Equals("right");
					if (isRight)
					{
						this.m_miniMapNpcData.m_NameLab.pivot = UIWidget.Pivot.Left;
					}
				}
			}
			else
			{
				this.m_miniMapNpcData.m_NameLab.pivot = UIWidget.Pivot.Center;
			}
		}

		/// <summary>
		/// Set by the first Awake and never reset here. InitData and Destroy both work on this one
		/// object.
		/// </summary>
		public MiniMapNpcPointData m_miniMapNpcData;
	}
}
