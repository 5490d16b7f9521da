/*
 * Fills one bulletin list row from a BullentinData: it shows the title and picks a tag sprite from
 * the type string. It also keeps the target object, the data and the id so that a later click can
 * forward them. CheckDetail_Click sends nothing until SetData has run on an active object, because
 * only that run sets mTarget and mData.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;
using System;

public class BullebtinItemView : MonoBehaviour
{
	public UISprite state_spr;
	public UILabel  name_lbl;
	public GameObject select_go;

	private GameObject mTarget;
	private BullentinData mData;

	/// <summary>
	/// 保存当前公告栏的编号
	/// </summary>
	public int mId = 0;

	private void AddUIListeners()
	{
	}

	/// <summary>
	/// 最终的添加事件的方法（供热更中覆盖）
	/// </summary>
	private void AddListeners()
	{
	}

	/// <summary>
	/// 最终的移除事件的方法（供热更中覆盖）
	/// </summary>
	private void RemoveListeners()
	{
	}


	/// <summary>
	/// Returns before storing anything when obj is inactive, so the row keeps its earlier id and
	/// data, or nulls if it was never set.
	/// </summary>
	public void SetData(GameObject obj, BullentinData data, int id)
	{
		// 如果脚本所在的物体没有激活，则不显示
		if (!obj.activeInHierarchy)	return;

		// 设置Id
		mId = id;

		mTarget = obj;
		mData = data;

		// 显示Item根物体
		name_lbl.transform.parent.gameObject.AFShow();

		// 标题
		name_lbl.text = data.Title;

		// 活动绿色 公告黄色
		if (!string.IsNullOrEmpty(data.Tpye))
		{
			// Type "1" to "4" each show the matching img_gg_xbq sprite; any other value, and an
			// empty or null type, hides the tag.
			switch (data.Tpye)
			{
			case "1":
				state_spr.gameObject.AFShow();
				state_spr.spriteName = "img_gg_xbq1";
				break;
			case "2":
				state_spr.gameObject.AFShow();
				state_spr.spriteName = "img_gg_xbq2";
				break;
			case "3":
				state_spr.gameObject.AFShow();
				state_spr.spriteName = "img_gg_xbq3";
				break;
			case "4":
				state_spr.gameObject.AFShow();
				state_spr.spriteName = "img_gg_xbq4";
				break;
			default:
				state_spr.gameObject.AFHide();
				break;
			}
		}
		else
		{
			state_spr.gameObject.AFHide();
		}
		// Runs after every branch, so the sprite is resized to the sprite just chosen.
		state_spr.MakePixelPerfect();
	}

	/// <summary>
	/// 拉取一次，开启一个公告
	/// </summary>
	public void CheckDetail_Click()
	{
		// 当有数据并且显示当前公告时 才可以点击
		if (mTarget != null && mData != null)
		{
			// The panel's ShowDetail_Click adds its own "this" entry to a dictionary with the keys
			// "id" and "param".
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("id", mId);
			dic.Add("param",mData);
			MsgDispatch.SendMsg("BullentinController_ShowDetail_Click", dic, false);
		}
	}

	/// <summary>
	/// 替换字符串
	/// </summary>
	/// <param name="desp">Desp.</param>
	private string TipStringHander(string desp)
	{
		if (!String.IsNullOrEmpty(desp))
		{
			// Turns "[br]" markers into line breaks; null or empty text comes back unchanged.
			desp = desp.Replace("[br]", "\n");
		}
		return desp;
	}

	/// <summary>
	/// 根据路径取文件名
	/// </summary>
	/// <returns>The file name.</returns>
	/// <param name="path">Path.</param>
	private string GetFileName(string path)
	{
		// For example, "ui/icons/tag.png" gives "tag.png"; a path with no '/' gives "" and not the
		// path itself.
		string[] pStrArry = path.Split('/');
		int pLen = pStrArry.Length;
		if (pLen > 1)
		{
			return pStrArry[pLen - 1];
		}
		else
		{
			return "";
		}
	}

	//声音
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
