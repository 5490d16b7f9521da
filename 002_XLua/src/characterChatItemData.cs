/*
 * Sets a chat line's text and picks its channel icon by channel number.
 */
using UnityEngine;
using DG.Tweening;

public partial class characterChatItemData : AFBaseData
{
	public UISprite channel_spr;		//频道图标
	public UILabel label_lbl;			//文字

	public void  InitData(int channel, string text)
	{
		label_lbl.text = text;
		// Channels other than 1 to 5 leave the sprite name unchanged, so a reused item keeps its
		// earlier icon.
		switch(channel)
		{
			case 1:
                channel_spr.spriteName = "icon_xi";
				break;
			case 2:
				channel_spr.spriteName = "icon_shi";
				break;
			case 3:
				channel_spr.spriteName = "icon_meng";
				break;
			case 4:
				channel_spr.spriteName = "icon_dui";
				break;
			case 5:
				channel_spr.spriteName = "icon_jin";
				break;
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
