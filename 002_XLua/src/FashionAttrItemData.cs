/*
 * Shows one attribute line with a name, a formatted value and an optional next-level bonus. Init
 * writes the labels, then ChangeNameLblWidth handles the name label. If the label has a bitmap
 * font, SetNameLblWidth is called at once. Otherwise, if the object is active, a coroutine is
 * restarted that waits a frame at a time until the font exists.
 */
using System.Collections;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class FashionAttrItemData : UnityEngine.MonoBehaviour
{
	[SerializeField]
	public UILabel attrName_lbl;

	[SerializeField]
	public UILabel attrValue_lbl;

	[SerializeField]
	public GameObject nextLvl_go;

	[SerializeField]
	public UILabel nextLvlAdd_lbl;

	private Coroutine WaitSetrNameLbWidth;

	private void ChangeNameLblWidth()
	{
		if (attrName_lbl.bitmapFont != null)
		{
			SetNameLblWidth();
		}
		else if (base.gameObject.activeInHierarchy)
		{
			if (WaitSetrNameLbWidth != null)
			{
				StopCoroutine(WaitSetrNameLbWidth);
				WaitSetrNameLbWidth = null;
			}
			WaitSetrNameLbWidth = StartCoroutine(WaitSetAttrNameLblWidth());
		}
	}

	private IEnumerator WaitSetAttrNameLblWidth()
	{
		while (attrName_lbl.bitmapFont == null)
		{
			yield return null;
		}
		SetNameLblWidth();
	}

	private void SetNameLblWidth()
	{
	}

	public void Init(int key, long value, int nextId, long addAttr, int state)
	{
		string text = Global.GetAttributeNum(key, value, false, 2);
		attrName_lbl.text = Global.GetAttributeNameWithSpace(key, false, 0, false, false);
		attrValue_lbl.text = text;
		ChangeNameLblWidth();
		// State 0 always hides the bonus. Otherwise it shows only with a positive next id and a
		// positive bonus, and any value text containing a percent sign hides it again.
		if (state == 0)
		{
			nextLvl_go.AFHide();
		}
		else if (nextId > 0 && addAttr > 0)
		{
			nextLvlAdd_lbl.text = addAttr.ToString();
			nextLvl_go.AFShow();
		}
		else
		{
			nextLvl_go.AFHide();
		}
		if (text.Contains("%"))
		{
			nextLvl_go.AFHide();
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
