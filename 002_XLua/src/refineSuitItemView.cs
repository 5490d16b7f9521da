/*
 * Builds one suit panel. For each required piece count in suitDic, it clones suitNum_go under
 * refineAttri_tf, names the clone with that count, and lays out that group's attribute rows greyed
 * out. RefreshActive later parses those names back to ungrey each group whose count is reached,
 * and updates the "active/max" title. maxNum is what the title shows as the maximum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class refineSuitItemView : MonoBehaviour
{
	private int suitType;

	public GameObject suitNum_go;

	public UILabel suitName_lbl;

	public Transform refineAttri_tf;

	public GameObject refineAttriItem_pref;

	/// <summary>
	/// Ends up holding the key of the last group enumerated from suitDic.
	/// </summary>
	private int maxNum;

	public void SetInfo(int _suitType, Dictionary<int, Dictionary<int, int>> suitDic)
	{
		this.suitType = _suitType;
		int line = 0;
		int x = 0;
		int y = 0;
		foreach (KeyValuePair<int, Dictionary<int, int>> keyValuePair in suitDic)
		{
			int key = keyValuePair.Key;
			// The clone's name is its piece count. RefreshActive parses every child name of
			// refineAttri_tf as an int, so each child there must carry such a name.
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.suitNum_go);
			gameObject.transform.SetParent(this.refineAttri_tf);
			TransformExpand.AFSetScaleAll(gameObject.transform, 1f);
			TransformExpand.AFSetXY(gameObject.transform, 0f, 0f);
			gameObject.name = key.ToString();
			int row = 0;
			this.maxNum = keyValuePair.Key;
			foreach (KeyValuePair<int, int> keyValuePair2 in keyValuePair.Value)
			{
				refineAttriItemView refineAttriItemView = Global.AddWidget<refineAttriItemView>(gameObject.transform, this.refineAttriItem_pref);
				// Rows go two per line, 300 apart, each line 25 lower; e.g. the third attribute
				// (row = 2) sits at x 0 on the next line.
				int num5 = row / 2;
				x = row % 2 * 300;
				y = line * -25;
				if (row == 0)
				{
					// Only a group's first attribute carries the piece-count prefix.
					refineAttriItemView.SetInfo(keyValuePair2.Key, keyValuePair2.Value, key);
				}
				else
				{
					refineAttriItemView.SetInfo(keyValuePair2.Key, keyValuePair2.Value, 0);
				}
				refineAttriItemView.SetGrey(true);
				TransformExpand.AFSetXY(refineAttriItemView.transform, (float)x, (float)y);
				row++;
				// After each second row, the line counter moves down when more rows follow.
				if (row % 2 == 0 && row < keyValuePair.Value.Count)
				{
					line++;
				}
			}
			line++;
		}
		// The title starts at 0 active until RefreshActive is called.
		this.suitName_lbl.text = StringHelper.BuildString(new object[]
		{
			Global.GetTip(StringHelper.BuildString(new object[]
			{
				"HW_SuitTypeName_",
				this.suitType
			}), new object[0]),
			0,
			"/",
			this.maxNum
		});
	}

	/// <summary>
	/// A group stays grey while activeNum is below its count. For example, with activeNum 3, group
	/// "2" is coloured and group "4" stays grey.
	/// </summary>
	public void RefreshActive(int activeNum)
	{
		for (int i = 0; i < this.refineAttri_tf.childCount; i++)
		{
			GameObject gameObject = this.refineAttri_tf.GetChild(i).gameObject;
			int needNum = int.Parse(gameObject.name);
			Global.SetGreyRecursively(gameObject, activeNum < needNum);
		}
		this.suitName_lbl.text = StringHelper.BuildString(new object[]
		{
			Global.GetTip(StringHelper.BuildString(new object[]
			{
				"HW_SuitTypeName_",
				this.suitType
			}), new object[0]),
			activeNum,
			"/",
			this.maxNum
		});
	}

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
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
