using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace DataLibrary
{
	/// <summary>
	/// Logic half of a minimap marker: it binds to the first MiniMapNpcPointData broadcast on
	/// "MiniMapNpcPointLogic_Awake" and then fills that marker from a parameter dictionary.
	/// </summary>
	internal class MiniMapNpcPointViewData
	{
		public MiniMapNpcPointViewData()
		{
			MsgDispatch.AddListener("MiniMapNpcPointLogic_Awake", this.Awake);
		}

		private void Awake(object param)
		{
			// Only the first Awake binds; any later broadcast is ignored, so one instance serves
			// one marker.
			bool flag = null != this.m_miniMapNpcData;
			if (!flag)
			{
				this.m_miniMapNpcData = (MiniMapNpcPointData)param;
				// The callbacks are assigned, not added, so binding replaces any Destroy or
				// InitData callback already on the data object.
				this.m_miniMapNpcData.LogicDestroy = new DataCallLogic(this.Destroy);
				this.m_miniMapNpcData.LogicInitData = new DataCallLogic(this.InitData);
			}
		}

		private void Destroy(object param)
		{
			// Unsubscribing here keeps this instance from reacting to Awake broadcasts meant for
			// later markers.
			MsgDispatch.RemoveListener("MiniMapNpcPointLogic_Awake", this.Awake);
		}

		/// <summary>
		/// Keys read are "type", "name", "defId", "pos", "monsterType" and "rot", and each one is
		/// optional. A missing "type" counts as 0, which is the monster branch.
		/// </summary>
		private void InitData(object param)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			int num = 0;
			// The point is shown first because the name lookup below may hide it again.
			this.m_miniMapNpcData.m_Point.gameObject.AFShow();
			bool flag2 = dictionary.ContainsKey("type");
			if (flag2)
			{
				num = AFUtil.ParseInt(dictionary["type"].ToString(), 0);
			}
			bool flag4 = dictionary.ContainsKey("name");
			if (flag4)
			{
				// If resolving "defId" throws, the raw name is used instead. If that also throws,
				// the label keeps its old text.
				try
				{
					try
					{
						bool flag5 = dictionary.ContainsKey("defId");
						if (flag5)
						{
							// A "defId" of 0 or one that does not parse skips the npc definition
							// lookup, and the raw name is shown.
							int num2 = dictionary["defId"].ToString().AFToInt(0);
							bool flag6 = num2 != 0;
							if (flag6)
							{
								bool flag7 = JsonDB.Get_npcdefDB(num2) != null;
								if (flag7)
								{
									string name_show = JsonDB.Get_npcdefDB(num2)._name_show;
									// An empty _name_show means the raw name is shown. "1" clears
									// the label and hides the point. Any other value leaves the
									// label unchanged.
									bool flag8 = string.IsNullOrEmpty(name_show);
									if (flag8)
									{
										this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
									}
									else
									{
										bool flag9 = name_show.Equals("1");
										if (flag9)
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
						this.m_miniMapNpcData.m_NameLab.text = dictionary["name"].ToString();
					}
				}
				catch
				{
				}
			}
			bool flag10 = dictionary.ContainsKey("pos");
			if (flag10)
			{
				this.m_miniMapNpcData.m_PosV2 = (Vector2)dictionary["pos"];
			}
			Color col = ColorFormatHelper.CreateColor(224, 142, 0, 255);
			Color c = ColorFormatHelper.CreateColor(203, 10, 5, 255);
			Color col2 = ColorFormatHelper.CreateColor(7, 135, 7, 255);
			switch (num)
			{
			case 0:
			{
				bool flag11 = dictionary.ContainsKey("monsterType");
				if (flag11)
				{
					// Monsters that have a "monsterType" get the label at 18. Types 1, 2 and 3
					// raise it to 23 to make room for the boss icon.
					this.m_miniMapNpcData.m_NameLab.transform.AFSetY(18f);
					string text3 = dictionary["monsterType"].ToString();
					string text4 = text3;
					if (text4 != null)
					{
						if (!(text4 == "1"))
						{
							if (!(text4 == "2"))
							{
								if (!(text4 == "3"))
								{
									if (!(text4 == "4"))
									{
										if (!(text4 == "5"))
										{
											if (!(text4 == "6"))
											{
												if (!(text4 == "7"))
												{
													if (!(text4 == "9"))
													{
														if (!(text4 == "10"))
														{
															if (!(text4 == "11"))
															{
																if (text4 == "12")
																{
																	this.m_miniMapNpcData.m_Point.spriteName = "img_df_lan";
																}
																else
																{
																	// Type 8, any number from 13 up and any unknown
																	// value all fall back to the default icon.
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
														// Type 9 is the only monster type that blanks its
														// label.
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
									// Types 1 and 3 append a localized tip, while type 2 appends
									// the literal "(Boss)". These suffixes go after the name set
									// above, so the name has to be assigned before this switch
									// runs.
									this.m_miniMapNpcData.m_NameLab.text += Global.GetTip("M_M_N_P_L_10933", new object[0]);
									this.m_miniMapNpcData.m_Point.spriteName = "img_dt_boss";
									this.m_miniMapNpcData.m_NameLab.transform.AFSetY(23f);
								}
							}
							else
							{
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
				// The monster name colour is applied even when "monsterType" is absent. The three
				// CreateColor values above are never read.
				this.m_miniMapNpcData.m_NameLab.color = this.m_miniMapNpcData.monsterNameColor;
				break;
			}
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
			// MakePixelPerfect must run after spriteName is set so that the point takes the new
			// sprite's native size.
			this.m_miniMapNpcData.m_Point.MakePixelPerfect();
			bool flag12 = dictionary.ContainsKey("rot");
			if (flag12)
			{
				// A hard cast is used here, so a non-string "rot" throws. A value other than
				// "left" or "right" leaves the previous pivot in place.
				string text5 = (string)dictionary["rot"];
				bool flag13 = text5.Equals("left");
				if (flag13)
				{
					// The pivots are inverted on purpose: a marker facing left anchors its label
					// on the right edge so that the text extends leftward.
					this.m_miniMapNpcData.m_NameLab.pivot = UIWidget.Pivot.Right;
				}
				else
				{
					bool flag14 = text5.Equals("right");
					if (flag14)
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

		public MiniMapNpcPointData m_miniMapNpcData;
	}
}
