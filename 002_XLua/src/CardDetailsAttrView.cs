/*
 * Shows one attribute row as a name label and a value label, with an optional font size shared by
 * both.
 */
using UnityEngine;

public class CardDetailsAttrView : MonoBehaviour
{
	public UILabel attrValue_lbl;
	public UILabel attrName_lbl;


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

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// A size of 0 or less keeps both labels' current font sizes.
	/// </summary>
	public void SetInfo(string type, string value, int size = 0)
	{
		attrName_lbl.text = type;
		attrValue_lbl.text = value;

		if (size > 0)
		{
			attrName_lbl.fontSize = size;

			attrValue_lbl.fontSize = size;
		}
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
