/*
 * Notice panel controls: the button opens the system named by special-notice entry 4 when its open
 * id is positive, and Close shuts the panel by name.
 */
using UnityEngine;

public class SecretBossNoticeData : AFBaseData
{
	public UITexture petEquip_tex;
	public UITexture fashionEquip_tex;
	public UITexture refineItem_tex;

	public void ClickBtn()
	{
		special_noticeDB dB = JsonDB.Get_special_noticeDB(4);
		if (dB != null && dB._open_uid > 0)
		{
			SystemOpenUtil.OpenPanel(dB._open_uid);
		}
	}

	public void Close()
	{
		UIManager.GetInstance().Close("secretbossnotice");
	}

	public void PlaySound()
	{
        Global.OpenCloseSound();
	}

	public SecretBossNoticeData()
	{
	}
}
