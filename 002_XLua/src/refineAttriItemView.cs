/*
 * One attribute row with two labels: the attribute name, optionally prefixed by a suit-count tip,
 * and its formatted value.
 */
using UnityEngine;

public class refineAttriItemView : MonoBehaviour
{
	public UILabel num_lbl;

	public UILabel value_lbl;

	/// <summary>
	/// The "G_N_T" prefix is added only when suitNum &gt; 0, so the default of 0 gives the bare
	/// attribute name.
	/// </summary>
	public void SetInfo(int type, int value, int suitNum = 0)
	{
		string attrText = Global.GetDBAttriTypeName(type, false);
		string attributeNum = Global.GetAttributeNum(type, value, false, 2);
		string suitTip = string.Empty;
		if (suitNum > 0)
		{
			suitTip = Global.GetTip("G_N_T", new object[]
			{
				suitNum
			});
		}
		attrText = StringHelper.BuildString(new object[]
		{
			suitTip,
			attrText
		});
		this.num_lbl.text = attrText;
		this.value_lbl.text = attributeNum;
	}

	public void SetGrey(bool isGrey)
	{
		Global.SetGreyRecursively(base.gameObject, isGrey);
	}

	/// <summary>
	/// Writes the count tip and a ready-made string directly, without any attribute lookup.
	/// </summary>
	public void SetInfo(int suitNum, string str)
	{
		this.num_lbl.text = Global.GetTip("G_N_T", new object[]
		{
			suitNum
		});
		this.value_lbl.text = str;
	}

	/// <summary>
	/// Moves only the value label horizontally; the name label stays put.
	/// </summary>
	public void SetPos(int _x)
	{
		TransformExpand.AFSetX(this.value_lbl.transform, (float)_x);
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
