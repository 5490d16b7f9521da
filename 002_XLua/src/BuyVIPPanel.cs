/*
 * Prompts the player to buy VIP. Init sets a message and VIP marker position for state 1 or 2, and
 * points the button at BuyVIP. Any other state leaves the label text unchanged. BuyVIP opens panel
 * 0x454 and closes this one when the character has at least 680 diamonds. Otherwise it shows a
 * shortage tip for 680, hides the marker, and re-points the button to BuyYuanbao, which only plays
 * the sound and closes.
 */
using UnityEngine;
using AllaNor;

public class BuyVIPPanel : MonoBehaviour
{
	public UILabel mLabel;

	public UILabel mButtonFont;

	public Transform mVIP;

	public UIButtonMessage mButton;

	/// <summary>
	/// Set by Init, so it refers to the most recently initialised panel.
	/// </summary>
	public static BuyVIPPanel Instance;

	public void Init(int state)
	{
		BuyVIPPanel.Instance = this;
		this.mLabel.fontSize = 54;
		int num = state;
		if (num != 1)
		{
			if (num == 2)
			{
				this.mLabel.text = Global.GetTip("B_VIPP_11417", new object[0]);
				this.mVIP.localPosition = new Vector3(71f, 17f, 0f);
			}
		}
		else
		{
			this.mLabel.text = Global.GetTip("B_VIPP_11416", new object[0]);
			this.mVIP.localPosition = new Vector3(155f, 17f, 0f);
		}
		GameObjectExpand.AFShow(this.mVIP.gameObject);
		// The button calls a method by this name, so changing it changes what the next click does.
		this.mButton.functionName = "BuyVIP";
		this.mButtonFont.text = Global.GetTip("VIPL_10987", new object[0]);
	}

	private void BuyVIP()
	{
		Global.OpenCloseSound();
		bool enoughDiamond = Global.mInterClient.mMainCharacter.mDiamond >= 680;
		if (enoughDiamond)
		{
			SystemOpenUtil.OpenPanel(0x454, null, false, null, 0);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			this.mLabel.text = Global.GetTip("B_VIPP_11418", new object[]
			{
				680
			});
			GameObjectExpand.AFHide(this.mVIP.gameObject);
			this.mButton.functionName = "BuyYuanbao";
			this.mButtonFont.text = Global.GetTip("VIPL_10986", new object[0]);
		}
	}

	public void Cancel()
	{
		Global.OpenCloseSound();
		UnityEngine.Object.Destroy(this.gameObject);
	}

	private void BuyYuanbao()
	{
		Global.OpenCloseSound();
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
