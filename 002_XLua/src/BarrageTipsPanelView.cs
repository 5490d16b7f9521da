/*
 * Shows one guild or team chat barrage as a floating tip. Init moves the panel to layer 8 if a map
 * is loading, then passes the message to ShowTips. ShowTips builds the text from a dictionary
 * message, sizes the background around the label, and starts a tween that holds for four seconds,
 * slides up and then closes the panel. Update keeps the layer in step with the loading state for
 * as long as the panel lives.
 */
using System;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;

public class BarrageTipsPanelView : CustomBehavior
{
	public GameObject content_go;
	public UILabel tipContent_lbl;
	public UISprite bg_spr;

	public const string panelName = "barragetipspanel";

	private void AddUIListeners()
	{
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

	private void Update()
	{
		// Uses layer 8 while a map is loading and layer 9 otherwise. The check runs each frame, so
		// a change in the loading state moves the panel at once.
		if (MapLoading.IsActiveLoading)
		{
			if (gameObject.layer != 8)
			{
				gameObject.layer = 8;
			}
		}
		else
		{
			if (gameObject.layer != 9)
			{
				gameObject.layer = 9;
			}
		}
	}

	private void OnDestroy()
	{
		RemoveListeners();
		// Passing true completes the killed tweens that target this object rather than leaving
		// them part-way.
		DG.Tweening.DOTween.Kill(this.gameObject, true);
	}

	public override void Init(object param)
	{
		if (MapLoading.IsActiveLoading)
		{
			if (this.gameObject.layer != 8)
			{
				this.gameObject.layer = 8;
			}
		}
		ShowTips(param);
	}

	/// <summary>
	/// Expects "Type" and "Data" at the top level, with "msg" and optional "name" and "title" in
	/// Data. Any exception from a missing key or a bad cast is caught, and the remaining layout
	/// steps are skipped.
	/// </summary>
	public void ShowTips(object msg)
	{
        try
        {
			var guildTitle = 0;
			var guildTitleName = "";
			var chanelTypeName = "";
			var tipsContent = "";

			var body = msg as Dictionary<object, object>;
			var data = body["Data"] as Dictionary<object, object>;

			var playerName = "";
			if (data.ContainsKey("name"))
			{
				playerName = StringHelper.GetShortName((string)data["name"]);
			}

			var messageContent = StringHelper.GetShortName(data["msg"].ToString());
			//显示时做的过滤
			messageContent = StringHelper.RemoveColorStr(messageContent);

			var chanelType = (int)body["Type"];
			// Only types 2 and 3 build text. Any other type leaves the label empty.
			if (chanelType == 2)
			{
				//帮派
				chanelTypeName = Global.GetTip("chanel_guild");
				if (data.ContainsKey("title"))
				{
					guildTitle = (int)data["title"];
				}
				var titleName = "";
				// Without a "title" key the lookup uses title 0. The title phrase is added only if
				// the table gives a non-empty name.
				var guildTitleDb = JsonDB.Get_GuildTitleDB(guildTitle);
				if (guildTitleDb != null)
				{
					titleName = guildTitleDb._name;
				}
				if (!string.IsNullOrEmpty(titleName))
				{
					guildTitleName = Global.GetTip("BarrageTip_1", titleName);
				}
				tipsContent = Global.GetTip("BarrageTip_2", chanelTypeName, guildTitleName, playerName);
				tipsContent += messageContent;
				tipsContent = Global.GetTip("Barrage_Gang", tipsContent);

            }
            else if(chanelType == 3)
            {
				//队伍
				chanelTypeName = Global.GetTip("chanel_team");
				tipsContent = Global.GetTip("BarrageTip_2", chanelTypeName, guildTitleName, playerName);
				tipsContent += messageContent;
				tipsContent = Global.GetTip("Barrage_Team", tipsContent);
			}

			tipContent_lbl.text = tipsContent;
			var tipContent_str = tipContent_lbl.text;
			tipContent_lbl.text = tipContent_str;
			tipContent_lbl.ShowEmotionLabel(tipContent_lbl, false, 0, 1);
			// Label width 200 gives a background width of 205. Integer division then places the
			// label's x at -(205/2)+1 = -101, so it sits at the background's left edge.
			bg_spr.width = tipContent_lbl.width + 5;
			bg_spr.height = tipContent_lbl.height + 20;

			var localPos = tipContent_lbl.transform.localPosition;
			localPos.x = -(bg_spr.width / 2) + 1;
			tipContent_lbl.transform.localPosition = localPos;

			content_go.transform.localPosition = new Vector3(0, -100, -1000);
			// The 0.3 s move from y -100 to y 150 starts after a 4 s delay. When it finishes, the
			// panel closes itself by its constant name.
			var temp_tp = UITweener.Begin<TweenPosition>(content_go, 0.3f, 0);
			temp_tp.from = new Vector3(0, -100, -1000);
			temp_tp.to = new Vector3(0, 150, -1000);
			temp_tp.delay = 4f;
			temp_tp.AddOnFinished(() =>
			{
				UIManager.GetInstance().Close(panelName);
			});
		}
		catch
        {
		}

	}

	/// <summary>
	/// 删除指定格式Str
	/// </summary>
	/// <param name="strInit"></param>
	/// <returns></returns>
	private string DeleteColorString(string strInit = "")
    {
		string strChange = strInit;

		//记录[，]包围的Color格式
		List<string> str_list = new List<string>();

		string temp_str = "";
		bool isAdd_bl = false;
		// First pass collects every segment from '[' to the next ']'. A ']' with no open '[' is
		// collected on its own as "]".
		for (int index = 0; index < strChange.Length; index++)
		{
			//开始记录
			if (strChange[index].ToString() == "[")
			{
				temp_str = "";
				temp_str += strChange[index].ToString();
				isAdd_bl = true;
			}
			else if (strChange[index].ToString() == "]")
			{
				//结束一次记录
				temp_str += strChange[index].ToString();
				str_list.Add(temp_str);
				temp_str = "";
				isAdd_bl = false;
			}
			else if (isAdd_bl)
			{
				temp_str += strChange[index].ToString();
			}
		}

		var temp_str_list = new List<string>();
		for (int index = 0; index < str_list.Count; index++)
		{
			var temp_bool = false;
			var t_Str = str_list[index];
			//[-]无背景可以直接删
			if (!string.Equals(t_Str, "[-]"))
			{
				//过滤非自定义格式
				if (t_Str.Length >= 2)
				{
					for (int i = 1; i < t_Str.Length - 1; i++)
					{
						//特性Color格式 目前是color = 数字或字符
						if (Char.IsNumber(t_Str[i]) || (t_Str[i] >= 97 && t_Str[i] <= 122) || (t_Str[i] >= 65 && t_Str[i] <= 90))
						{
							temp_bool = true;
							break;
						}
					}
				}
			}
			else
			{
				temp_bool = true;
			}

			if (temp_bool)
			{
				temp_str_list.Add(t_Str);
			}
		}

		// Each kept segment is removed at every place it occurs. For example, "[ff0000]hi[-]"
		// becomes "hi".
		for (int index = 0; index < temp_str_list.Count; index++)
		{
			var t_Str = temp_str_list[index];
			if (strChange.Contains(t_Str))
			{
				strChange = strChange.Replace(t_Str, "");
			}
		}

		return strChange;
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
