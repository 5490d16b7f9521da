/*
 * Turns digit, delete and enter button messages into a bounded integer for an on-screen number
 * pad, and publishes each change as "Numkeyboard_CompleteEnter". The constructor subscribes every
 * handler, and OnDestroy removes the same delegates. Awake must arrive before AFUIInit, because
 * AFUIInit writes to the view stored in Numkeyboard. Limits and tips come from the AFUIInit
 * dictionary. The running value sits in totoalInputNum, which InputNum, Delet and Enter_Click all
 * read and rewrite.
 */
namespace LogicLibrary
{
	using System;
	using System.Collections.Generic;
	using AllaNor;
	using UnityEngine;
	using DG.Tweening;

	public class NumkeyboardLogic
	{

		public NumkeyboardLogic ()
		{
			MsgDispatch.AddListener("Numkeyboard_Awake", this.Awake);
			MsgDispatch.AddListener("Numkeyboard_OnDestroy", this.OnDestroy);
			MsgDispatch.AddListener("Numkeyboard_AFUIInit", this.AFUIInit);
			MsgDispatch.AddListener("Numkeyboard_Zero_Click", this.Zero_Click);
			MsgDispatch.AddListener("Numkeyboard_One_Click", this.One_Click);
			MsgDispatch.AddListener("Numkeyboard_Two_Click", this.Two_Click);
			MsgDispatch.AddListener("Numkeyboard_Three_Click", this.Three_Click);
			MsgDispatch.AddListener("Numkeyboard_Four_Click", this.Four_Click);
			MsgDispatch.AddListener("Numkeyboard_Five_Click", this.Five_Click);
			MsgDispatch.AddListener("Numkeyboard_Six_Click", this.Six_Click);
			MsgDispatch.AddListener("Numkeyboard_Seven_Click", this.Seven_Click);
			MsgDispatch.AddListener("Numkeyboard_Eight_Click", this.Eight_Click);
			MsgDispatch.AddListener("Numkeyboard_Nine_Click", this.Nine_Click);
			MsgDispatch.AddListener("Numkeyboard_Delet_Click", this.Delet_Click);
			MsgDispatch.AddListener("Numkeyboard_Enter_Click", this.Enter_Click);

		}

		private void Awake(object param)
		{
			// Keeps the view so AFUIInit and later handlers can reach its panel and transforms.
			Numkeyboard = ((NumkeyboardData)param);

			UIPanel panel = Numkeyboard.GetComponent<UIPanel>();
			if(panel != null)
			{
				// Default depth, which a "depth" entry in AFUIInit overrides.
				panel.depth = 131;
			}
		}

		private void OnDestroy(object param)
		{
			// Each removal passes the same key and method as the constructor, so every
			// subscription it made is undone.
			MsgDispatch.RemoveListener("Numkeyboard_Awake", this.Awake);
			MsgDispatch.RemoveListener("Numkeyboard_OnDestroy", this.OnDestroy);
			MsgDispatch.RemoveListener("Numkeyboard_AFUIInit", this.AFUIInit);
			MsgDispatch.RemoveListener("Numkeyboard_Zero_Click", this.Zero_Click);
			MsgDispatch.RemoveListener("Numkeyboard_One_Click", this.One_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Two_Click", this.Two_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Three_Click", this.Three_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Four_Click", this.Four_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Five_Click", this.Five_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Six_Click", this.Six_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Seven_Click", this.Seven_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Eight_Click", this.Eight_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Nine_Click", this.Nine_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Delet_Click", this.Delet_Click);
			MsgDispatch.RemoveListener("Numkeyboard_Enter_Click", this.Enter_Click);
		}


		private void AFUIInit(object param)
		{
			if(param == null)
			{
				return;
			}

			// The "as" cast yields null for a non-dictionary param, so a caller must pass a
			// string-keyed dictionary.
			Dictionary<string, object> dict = param as Dictionary<string, object>;

			// Values are unboxed with (int), so "max", "min", "default", "depth" and
			// "sortingOrder" must be boxed ints.
			if(dict.TryGetValue("max", out object max))
			{
				maxNum = (int)max;
			}

			if(dict.TryGetValue("min", out object min))
			{
				mMinNum = (int)min;
			}

			if(dict.TryGetValue("default", out object defau))
			{
				totoalInputNum = (int)defau;
			}

			if(dict.TryGetValue("depth", out object depth))
			{
				Numkeyboard.GetComponent<UIPanel>().depth = (int)depth;
			}

			if(dict.TryGetValue("sortingOrder", out object sortingOrder))
			{
				Numkeyboard.GetComponent<UIPanel>().sortingOrder = (int)sortingOrder;
			}

			if(dict.TryGetValue("outMaxTips", out object OutMaxTips))
			{
				mOutMaxTips = OutMaxTips.ToString();
			}

			if(dict.TryGetValue("outMinTips", out object OutMinTips))
			{
				mOutMinTips = OutMinTips.ToString();
			}

			// With no "pos" entry the pad starts at the world origin before the offset below.
			Vector3 lossyScale = Vector3.zero;
			if(dict.TryGetValue("pos", out object pos))
			{
				lossyScale = (Vector3)pos;
			}
			
			// Sets the world position first, then lifts the local position by 126 units.
			Numkeyboard.transform.position = lossyScale;
			Numkeyboard.transform.localPosition += Vector3.up * 126.0f;

			int posX = 0;
			// "PosX" and "PosY" go through ToString and TryParse, so strings or numbers both work;
			// a missing or non-integer value leaves 0.
			if (dict.ContainsKey("PosX") && int.TryParse(dict["PosX"].ToString(),out int result))
			{
				posX = result;
			}
			int posY = 0 ;
			if (dict.ContainsKey("PosY") && int.TryParse(dict["PosY"].ToString(),out int result2))
			{
				posY = result2;
			}
			Numkeyboard.mObj.transform.localPosition = new Vector3(posX, posY, 0);
		}

		private void InputNum(string input)
		{
			string inputText = totoalInputNum.ToString();
			// After opening or clearing, the first digit replaces the shown value instead of being
			// appended.
			if(FirstInput)
			{
				inputText = input;
				FirstInput = false;
			}
			else
			{
				inputText += input;
			}

			// Strips leading zeros but keeps a lone "0": with a value of 0, pressing 7 gives "07",
			// then "7".
			if(inputText.Length > 1)
			{
				inputText = inputText.TrimStart(new char[]{'0'});
			}

			// Over the limit clamps instead of rejecting: with maxNum 99, pressing 9 three times
			// gives 999, so the value becomes 99.
			if(AFUtil.ParseInt(inputText, 0) > maxNum)
			{
				///设置提示文字
				if(mOutMaxTips == null || mOutMaxTips == string.Empty)
				{
					MsgDispatch.SendMsg("Numkeyboard_MaxInputAlert", null, true);
                }
				else
				{
					Global.Alert(mOutMaxTips);
				}
				totoalInputNum = maxNum;
				FreshNumMsg();
				return;
			}
			totoalInputNum = StringExpand.AFToInt(inputText, 0);
			FreshNumMsg();
		}

		private void Delet()
		{
			string inputText = totoalInputNum.ToString();
			// Removes the last digit, e.g. 123 becomes 12.
			if(inputText.Length > 1)
			{
				inputText = inputText.Substring(0, inputText.Length - 1);
			}
			else
			{
				// A single digit resets to 1 and sets FirstInput, so the next digit replaces it.
				inputText = "1";
				FirstInput = true;
			}

			// This check reads the value from before the deletion, and returns early only when no
			// custom min tip is set.
			if(mMinNum > 0 && totoalInputNum < mMinNum)
			{
				///设置提示文字
				if(mOutMinTips == null || mOutMinTips == string.Empty)
				{
					Global.Alert(Global.GetTip("N_L_10935") + mMinNum.ToString());
					return;
				}
			}
			totoalInputNum = StringExpand.AFToInt(inputText, 0);
			FreshNumMsg();
		}

		private void Zero_Click(object param)
		{
			ButtonSound();
			InputNum("0");
		}

		private void One_Click(object param)
		{
			ButtonSound();
			InputNum("1");
		}

		private void Two_Click(object param)
		{
			ButtonSound();
			InputNum("2");
		}

		private void Three_Click(object param)
		{
			ButtonSound();
			InputNum("3");
		}

		private void Four_Click(object param)
		{
			ButtonSound();
			InputNum("4");
		}

		private void Five_Click(object param)
		{
			ButtonSound();
			InputNum("5");
		}

		private void Six_Click(object param)
		{
			ButtonSound();
			InputNum("6");
		}

		private void Seven_Click(object param)
		{
			ButtonSound();
			InputNum("7");
		}

		private void Eight_Click(object param)
		{
			ButtonSound();
			InputNum("8");
		}

		private void Nine_Click(object param)
		{
			ButtonSound();
			InputNum("9");
		}

		private void Delet_Click(object param)
		{
			ButtonSound();
			Delet();
		}

		public const string Numkeyboard_Close_Click = "Numkeyboard_Close_Click";

		/// <summary>
		/// A value below mMinNum with no custom tip leaves the pad open. With a custom tip, the
		/// value is raised to mMinNum and sent. Otherwise the current value is sent again. Both of
		/// the last two paths then close the "numkeyboard" UI.
		/// </summary>
		private void Enter_Click(object param)
		{
			Global.CloseButtonSound();
			if(mMinNum > 0 && totoalInputNum < mMinNum)
			{			
				///设置提示文字
				if(mOutMinTips == null || mOutMinTips == string.Empty)
				{
					// With no custom tip the keypad stays open after the alert.
					Global.Alert(Global.GetTip("N_L_10935") + mMinNum.ToString());
					return;
				}
				else
				{
					Global.Alert(mOutMinTips);
					totoalInputNum = mMinNum;
					MsgDispatch.SendMsg("Numkeyboard_CompleteEnter", mMinNum);
                }
			}
			else
			{
				FreshNumMsg();
			}


			MsgDispatch.SendMsg(Numkeyboard_Close_Click);

			UIManager.GetInstance().Close("numkeyboard");
		}

		private void FreshNumMsg()
		{
			// Passes true as the third argument, unlike the mMinNum message in Enter_Click.
			MsgDispatch.SendMsg("Numkeyboard_CompleteEnter", totoalInputNum, true);
		}

		private void ButtonSound()
		{
			Global.OpenCloseSound();
		}

		private string mOutMaxTips = string.Empty;
		private string mOutMinTips = string.Empty;

		/// <summary>
		/// 0 turns off every minimum check, because each one needs mMinNum &gt; 0.
		/// </summary>
		private int mMinNum;
		/// <summary>
		/// Upper limit used when AFUIInit supplies no "max".
		/// </summary>
		private int maxNum = 99;
		/// <summary>
		/// True means the next digit replaces the value instead of appending to it.
		/// </summary>
		private bool FirstInput = true;

		private int totoalInputNum;

		private NumkeyboardData Numkeyboard;
	}

}
