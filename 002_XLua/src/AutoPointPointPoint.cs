/*
 * Animates trailing dots on a label. SetText strips every dot from text that contains a dot but
 * not "MB". Update then calls BuildText once every changeTime seconds to append a cycling number
 * of dots.
 */
using System.Text;
using UnityEngine;
using XLua;

[Hotfix]
public class AutoPointPointPoint : MonoBehaviour
{
	public UILabel label;

	public int pointNumber = 3;

	public float changeTime = 1f;

	private int nowPointNumber;

	private float nowTime;

	private string cacheText = string.Empty;

	private bool isAutoPoint;

	public void SetText(string text)
	{
		label.text = string.Empty;
		if (!string.IsNullOrEmpty(text))
		{
			// Text containing "MB" keeps its dots, is shown as it is, and never animates.
			isAutoPoint = (text.Contains(".") && !text.Contains("MB"));
			if (isAutoPoint)
			{
				// Removes every dot, including inner ones, so "v1.2" becomes "v12".
				cacheText = text.Replace(".", "");
			}
			else
			{
				cacheText = text;
			}
			if (!isAutoPoint || string.IsNullOrEmpty(label.text))
			{
				label.text = cacheText;
			}
		}
	}

	private void Update()
	{
		if (isAutoPoint)
		{
			nowTime += Time.deltaTime;
			if (nowTime > changeTime)
			{
				nowTime = 0f;
				BuildText();
			}
		}
	}

	private void OnDisable()
	{
		// After this, the animation restarts only when SetText is called again.
		isAutoPoint = false;
		label.text = string.Empty;
		cacheText = string.Empty;
	}

	private void BuildText()
	{
		// The count cycles from 1 to pointNumber and is never reset. With pointNumber 3 and
		// cacheText "Loading", the label shows "Loading.", "Loading..", "Loading...", then
		// "Loading." again.
		nowPointNumber++;
		if (nowPointNumber > pointNumber)
		{
			nowPointNumber = 1;
		}
		StringBuilder stringBuilder = new StringBuilder(cacheText);
		for (int i = 0; i < nowPointNumber; i++)
		{
			stringBuilder.Append(".");
		}
		label.text = stringBuilder.ToString();
	}
}
