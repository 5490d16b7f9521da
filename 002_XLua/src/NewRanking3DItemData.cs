/*
 * Shows one row of a ranking list from a dictionary of row data. SetInfo stores the rank type,
 * rank and dictionary, then FreshItem fills the row. The top ranks show a flag sprite instead of a
 * number, and the first label shows the shortened, coloured "DDName". The rank type decides which
 * keys fill the other two labels and whether the heart layout is used. The getters map the stored
 * rank type to colours, font sizes and label effects, and ClickItem broadcasts the row itself.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using AllaNor;

public class NewRanking3DItemData : MonoBehaviour {

	public UISprite heart_spr;
	public UISprite sprite_flagIcon_spr;
	public UILabel label_rankNum_lbl;
	public UILabel label_param1_lbl;
	public UILabel label_param2_lbl;
	public UILabel label_param3_lbl;
	private string selectSprName = "btn_bkdi3";
	private string unselectSprName = "btn_bkdi2";
	/// <summary>
	/// Row data keyed by strings such as "DDName" and "DDParam". FreshItem reads it through the
	/// indexer, so a key that the current rank type needs but that is absent throws
	/// KeyNotFoundException.
	/// </summary>
	public Dictionary<object, object> dic;
	public int rank;
	public int rankType;
	public UISprite bg_spr;

    public void PlaySound()
    {
		Global.OpenCloseSound();
	}

	/// <summary>
	/// The fields are assigned before FreshItem because FreshItem and every getter read rankType,
	/// rank and dic rather than taking parameters.
	/// </summary>
	public void SetInfo(int type, int rank, Dictionary<object, object> dic) {
		this.rankType = type;
        this.rank = rank;
        this.dic = dic;
        FreshItem();
    }
	private void FreshItem()
	{
        // A rank of 3 or less shows the flag and hides the number label; a higher rank does the
        // reverse. For example, rank 2 shows only the flag and rank 4 shows only "4". Ranks of 0
        // or below also count as flag ranks.
        this.sprite_flagIcon_spr.gameObject.SetActive(rank <= 3 ? true : false);
		this.sprite_flagIcon_spr.spriteName = UI.Ranking3DUtil.GetQiSprite(this.rank);
		this.sprite_flagIcon_spr.MakePixelPerfect();
		this.label_rankNum_lbl.text = rank.ToString();
		this.label_rankNum_lbl.gameObject.SetActive(rank > 3 ? true : false);
		this.label_param1_lbl.text = ColorFormatHelper.NewChangeSingleColor(StringHelper.GetShortName(dic["DDName"].ToString()), 1);
		// A rank type not listed here leaves the second and third labels and all label positions
		// as they were for the previously shown data.
		switch (this.rankType)
		{
			case 100:
				{
                    SetObjectTransformInfo(false);

					this.label_param2_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
					// The (int) cast unboxes, so "DDLevel" must be stored as a boxed int; any
					// other numeric type throws InvalidCastException.
					this.label_param3_lbl.text = Global.GetTotalLevelString((int)this.dic["DDLevel"], false, false, false);
					break;
				}
			case 101:
				{
                    SetObjectTransformInfo(false);

					this.label_param2_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
					// Going through ToString before long.Parse accepts a boxed number of any
					// integer type or a numeric string. Non-numeric text throws FormatException.
					this.label_param3_lbl.text = StringHelper.GetShortNum(long.Parse(this.dic["DDParam"].ToString()));
					break;
				}
			case 102:
				{
                    SetObjectTransformInfo(false);

					this.label_param2_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());
					this.label_param3_lbl.text = StringHelper.GetShortNum(long.Parse(this.dic["DDParam"].ToString()));
					break;
				}
			case 149:
				{
                    SetObjectTransformInfo(false);

					this.label_param2_lbl.text = StringHelper.GetShortName(dic["DDNewGuildName"].ToString());

					// For this type, the third label is the title whose rank range contains this
					// row's rank.
					SetOFFCIALParam();
					break;
				}
			case 107:
				this.SetObjectTransformInfo(false);
				this.label_param2_lbl.text = Global.GetTotalLevelString((int)this.dic["DDLevel"], false, false, false);
				this.label_param3_lbl.text = dic["DDParam"].ToString();
				break;
			case 152:

				// This is the only rank type that uses the heart layout.
				this.SetObjectTransformInfo(true);

				this.label_param2_lbl.text = StringHelper.GetShortName(dic["DDParam2"].ToString());
				this.label_param3_lbl.text = dic["DDParam"].ToString();
				break;
		}
	}

	void SetOFFCIALParam()
	{
		// The five title records are checked in order, using inclusive ranges, and the first match
		// wins. For example, if 11301 covers 1–1 and 11302 covers 2–3, rank 2 gets the title from
		// 11302. If any record is missing, or the rank is outside every range, the label keeps its
		// previous text.
		titleDB info1 = JsonDB.Get_titleDB(11301);
		titleDB info2 = JsonDB.Get_titleDB(11302);
		titleDB info3 = JsonDB.Get_titleDB(11303);
		titleDB info4 = JsonDB.Get_titleDB(11304);
		titleDB info5 = JsonDB.Get_titleDB(11305);
		if (info1 != null && info2 != null && info3 != null && info4 != null && info5 != null)
		{
			if (this.rank >= info1._t_param1 && this.rank <= info1._t_param2)
			{
				this.label_param3_lbl.text = info1._t_title;
			}
			else if (this.rank >= info2._t_param1 && this.rank <= info2._t_param2)
			{
				this.label_param3_lbl.text = info2._t_title;
			}
			else if (this.rank >= info3._t_param1 && this.rank <= info3._t_param2)
			{
				this.label_param3_lbl.text = info3._t_title;
			}
			else if (this.rank >= info4._t_param1 && this.rank <= info4._t_param2)
			{
				this.label_param3_lbl.text = info4._t_title;
			}
			else if (this.rank >= info5._t_param1 && this.rank <= info5._t_param2)
			{
				this.label_param3_lbl.text = info5._t_title;
			}
		}
	}

    /// <summary>
    /// Turns the heart sprite on or off and moves the three labels to fixed local positions that
    /// suit each layout.
    /// </summary>
    private void SetObjectTransformInfo(bool isMateType)
	{
		if (isMateType)
		{
			GameObjectExpand.AFShow(heart_spr.gameObject);
			label_param1_lbl.gameObject.transform.localPosition = new Vector3(-91.6f,-1,0);
			label_param2_lbl.gameObject.transform.localPosition = new Vector3(73f,-1,0);
			label_param3_lbl.gameObject.transform.localPosition = new Vector3(188.5f, -1, 0);
		}
		else
		{

			GameObjectExpand.AFHide(heart_spr.gameObject);
			label_param1_lbl.gameObject.transform.localPosition = new Vector3(-90f, -2, 0);
			label_param2_lbl.gameObject.transform.localPosition = new Vector3(60, 0, 0);
			label_param3_lbl.gameObject.transform.localPosition = new Vector3(186, -2, 0);
		}
	}

	private Color GetLabelParam2Color()
	{
		switch (this.rankType)
		{
			case 100:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 101:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 102:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 149:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 152:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
			default:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
		}
	}

	/// <summary>
	/// Callers style the third label from this. It is yellow for the listed name-style types and
	/// white for 101, 102 and unlisted types.
	/// </summary>
	public Color GetLabelParam3Color()
	{
		switch (this.rankType)
		{
			case 100:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 101:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
			case 102:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
			case 149:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 107:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			case 152:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.yellow_dark_14);
			default:
				return ColorFormatHelper.NewGetPanelColor(NewPanelColor.white_light_1);
		}
	}

	/// <summary>
	/// Rank type 152 uses smaller first and second labels (18) and a larger third label (22) than
	/// the default of 20.
	/// </summary>
	public int GetLabelParam1FontSize()
	{
		switch (this.rankType)
		{
			case 152:
				return 18;
			default:
				return 20;
		}
		
	}

	public int GetLabelParam2FontSize()
	{
		switch (this.rankType)
		{
			case 152:
				return 18;
			default:
				return 20;
		}

	}
	public int GetLabelParam3FontSize()
	{
		switch (this.rankType)
		{
			case 152:
				return 22;
			default:
				return 20;
		}

	}

	public Color GetLabelParam3EffectColor()
	{
		switch (this.rankType)
		{
			case 5:
				return AFUtil.BuildColor(0, 0, 0, 255);
			default:
				return AFUtil.BuildColor(0, 0, 0, 255);
		}

	}

	/// <summary>
	/// Rank type 101 is the only one that gets a shadow on the third label.
	/// </summary>
	public UILabel.Effect GetLabelParam3EffectType()
	{
		switch (this.rankType)
		{
			case 101:
				return UILabel.Effect.Shadow;
			default:
				return UILabel.Effect.None;
		}

	}

	/// <summary>
	/// The row itself is the message payload, so listeners can read its rank, rankType and dic.
	/// </summary>
	public void ClickItem()
	{
		MsgDispatch.SendMsg("NewRanking3DItemData_ClickItem", this, true);
	}
}
