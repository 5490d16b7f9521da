using UnityEngine;
using AllaNor;

// Token: 0x02000B6D RID: 2925
public class PubHelpData : MonoBehaviour
{
	// Token: 0x060047AD RID: 18349
	private void Awake()
	{
		// The hot logic object is created before the Awake message so it can receive this
		// component.
		HotInterface.InitObject("LogicLibrary.PubHelpLogic");
		MsgDispatch.SendMsg("PubHelp_Awake", this, true);
	}

	// Token: 0x060047AE RID: 18350
	private void OnDestroy()
	{
		// Destroy and close are only forwarded as messages; any cleanup happens in the hot logic
		// that listens for them.
		MsgDispatch.SendMsg("PubHelp_OnDestroy", null, true);
	}

	// Token: 0x060047AF RID: 18351
	public void Close_Click()
	{
		MsgDispatch.SendMsg("PubHelp_Close_Click", null, true);
	}

	// Token: 0x040037F4 RID: 14324
	public GameObject mObj;

	// Token: 0x040037F5 RID: 14325
	public UILabel mTitle;

	// Token: 0x040037F6 RID: 14326
	public UILabel mContent;

	// Token: 0x040037F7 RID: 14327
	public UIScrollView uiScrollView;
}
