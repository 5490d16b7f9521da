using UnityEngine;
using AllaNor;
using System;

/// <summary>
/// One attribute row: name label with a colon added, then the value label.
/// </summary>
public class AttrItemView : MonoBehaviour
{
	public UILabel attrValue_lbl;
	public UILabel attr_lbl;
	private Color colo1 = new Color (204.0f / 255.0f, 141.0f / 255.0f, 99.0f / 255.0f, 1.0f);
	private Color colo2 = new Color (146.0f / 255.0f, 122.0f / 255.0f, 113.0f / 255.0f, 1.0f);


	/// <summary>
	/// 最终的添加事件的方法（供热更中覆盖）
	/// </summary>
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
	/// 界面赋值
	/// </summary>
	/// <param name="attrTipInfo">Attribute tip info.属性字符串</param>
	/// <param name="attrValueInfo">Attribute value info.属性对应值</param>
	/// <param name="unLockIs">If set to <c>false</c> un lock is.如果设置为字体变暗色</param>
	public void InitInfo(string attrTipInfo = "",string attrValueInfo = "",bool unLockIs = false,string attrMaxValueInfo="", UIWidget.Pivot valuePivot = UIWidget.Pivot.Left, string space = "", string valueColor = "")
	{
		// The colon is added always, so an empty name shows just ":".
		attr_lbl.text = attrTipInfo + ":";

		attrValue_lbl.pivot = valuePivot;
		attrValue_lbl.text = space + attrValueInfo;

		if(!string.IsNullOrEmpty(attrMaxValueInfo))
		{
			// A max value replaces the whole text, dropping the space prefix set above.
			attrValue_lbl.text = StringHelper.GetAttackValueString(attrValueInfo,attrMaxValueInfo);
		}

		// A colour string wins over unLockIs: the label goes white and the colour string is put in
		// front of the text.
		if (!string.IsNullOrEmpty (valueColor)) 
		{
			attrValue_lbl.color = Color.white;
			attrValue_lbl.text = attrValue_lbl.text.Insert (0, valueColor);
		} 
		else if (unLockIs) 
		{
			attrValue_lbl.color = colo1;
		} 
		else 
		{
			attrValue_lbl.color = colo2;
		}
	}

	/// <summary>
	/// 声音
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
