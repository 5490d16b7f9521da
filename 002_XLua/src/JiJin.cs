/*
 * Drives a panel with three funds from NPC talk replies. Awake subscribes to NPC_TALK_WINDOW and
 * sends the "foundation" request with "100". Replies are acted on only when their window id is 33:
 * talk id 0 fills all three funds, and talk id 1 marks one fund as bought. The button text that
 * each fund reports is stored in BTMsg and sent back when its buy button is pressed. E, D and
 * BTMsg each need at least three entries and mLab needs nine, because they are written by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

public class JiJin : MonoBehaviour {
	public List<GameObject> E = new List<GameObject>();
	public List<GameObject> D = new List<GameObject>();
	public List<UILabel> mLab = new List<UILabel>();
	public List<string> BTMsg = new List<string>();

	void Awake() { 
		// The listener is removed in OnDestroy, so the subscription lasts exactly as long as the
		// component.
		MsgDispatch.AddListener((int)ProtoDef.NPC_TALK_WINDOW, OnNpcTalkWindow);
		Global.mInterClient.IconTalk("foundation", "", "100");
	}

	void OnDestroy() { 
		MsgDispatch.RemoveListener((int)ProtoDef.NPC_TALK_WINDOW, OnNpcTalkWindow);
	}

	void OnNpcTalkWindow(object param)
	{
		Dictionary<object,object> info = (Dictionary<object,object>)param;
		int windowid =(int)info["windowid"];
		int talkid = (int)info["talkid"];
		string msg=(string)info["msg"];
		if (windowid != 33) //33基金界面
			return;

		LoggerHelper.Debug(msg);
		switch (talkid)
		{
			case 0:
				SetDate(msg);
				break;
		    case 1:
					BuyDown(msg);
					break;
		}
	}

	void SetDate(object msg) {
		// Only the text before the first '?' is used. It must split on '#' into at least three
		// segments, each of the form state_a_b_button.
		string[] nums = ((string)msg).Split(new char[] { '?' })[0].Split(new char[] { '#' });
		if ( nums.Length>2 )
		{
			//第一个基金
			string[] nums1 = nums[0].Split(new char[] { '_' });
			// A segment is applied only when it has more than three parts. For "E_100_250_b1", the
			// state "E" shows E[0] and hides D[0], the labels show 100 and 250, the ratio label
			// shows 250/100, which is 2 by integer division, plus the tip text, and BTMsg[0]
			// becomes "b1".
			if (nums1.Length > 3)
			{
				switch (nums1[0])
				{
					case "E": //可购买
						GameObjectExpand.AFShow(E[0]);
						GameObjectExpand.AFHide(D[0]);
						break;
					case "D": //已购买
						GameObjectExpand.AFHide(E[0]);
						GameObjectExpand.AFShow(D[0]);
						break;
					// A state other than "E" or "D" leaves both objects as they are, but the
					// labels and the button text are still updated.
					default:
						break;
				}

				mLab[0].text = nums1[1];
				mLab[1].text = nums1[2];
				int x1 = 0;
				int x2 = 0;
				int.TryParse(nums1[1], out x1);
				int.TryParse(nums1[2], out x2);
				mLab[2].text = (x2 / x1).ToString() + Global.GetTip("J_J_11631");
				BTMsg[0] = nums1[3];
			}

			string[] nums2 = nums[1].Split(new char[] { '_' });
			
			if (nums2.Length > 3)
			{
				switch (nums2[0])
				{
					case "E": //可购买
						GameObjectExpand.AFShow(E[1]);
						GameObjectExpand.AFHide(D[1]);
						break;
					case "D":  //已购买
						GameObjectExpand.AFHide(E[1]);
						GameObjectExpand.AFShow(D[1]);
						break;
					default:
						break;
				}

				mLab[3].text = nums2[1];
				mLab[4].text = nums2[2];
				int x3 = 0;
				int x4 = 0;
				int.TryParse(nums2[1], out x3);
				int.TryParse(nums2[2], out x4);
				// The second fund uses labels 3 to 5 and the third uses labels 6 to 8, in the same
				// layout as the first.
				mLab[5].text = (x4 / x3).ToString() + Global.GetTip("J_J_11631");
				BTMsg[1] = nums2[3];
			}
			string[] nums3 = nums[2].Split(new char[] { '_' });
			
			if (nums3.Length > 3)
			{
				switch (nums3[0])
				{
					case "E": //可购买
						GameObjectExpand.AFShow(E[2]);
						GameObjectExpand.AFHide(D[2]);
						break;
					case "D":  //已购买
						GameObjectExpand.AFHide(E[2]);
						GameObjectExpand.AFShow(D[2]);
						break;
					default:
						break;
				}

				mLab[6].text = nums3[1];
				mLab[7].text = nums3[2];
				int x5 = 0;
				int x6 = 0;
				int.TryParse(nums3[1], out x5);
				int.TryParse(nums3[2], out x6);
				mLab[8].text = (x6 / x5).ToString() + Global.GetTip("J_J_11631");
				BTMsg[2] = nums3[3];
			}
		}		
	}

	void BuyDown (object msg ){
		// Compares the text before '?' with each stored button text, and only the first match is
		// switched to the bought state.
		string btnMsg = ((string)msg).Split(new char[] { '?' })[0];
		for (int i =0;i<BTMsg.Count;i ++)
		{
			if (BTMsg[i] == btnMsg)
			{
				GameObjectExpand.AFHide(E[i]);
				GameObjectExpand.AFShow(D[i]);
				return;
			}
		}
	}


	public void GouMai1() {
		// Sends back the button text that the last fill stored for this fund, so it depends on a
		// talk id 0 reply having arrived first.
		Global.mInterClient.IconTalk("foundation", "", BTMsg[0]);
	}

	public void GouMai2(){
		Global.mInterClient.IconTalk("foundation", "", BTMsg[1]);
	}

	public void GouMai3(){
		Global.mInterClient.IconTalk("foundation", "", BTMsg[2]);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
