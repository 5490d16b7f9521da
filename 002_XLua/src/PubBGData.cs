using UnityEngine;
using AllaNor;

// Token: 0x020000F5 RID: 245
public class PubBGData : MonoBehaviour
{
	// Token: 0x0600069F RID: 1695
	private void Awake()
	{
		// The hot logic object must exist before the Awake message so it can register the
		// LogicOnDestroy and LogicAFUIInit delegates.
		HotInterface.InitObject("LogicLibrary.PubBGLogic");
		MsgDispatch.SendMsg("PubBG_Awake", this, true);
	}

	// Token: 0x060006A0 RID: 1696
	private void OnDestroy()
	{
		// Calls a delegate assigned only by the hot logic; if it was never set this throws.
		this.LogicOnDestroy(null);
	}

	// Token: 0x060006A1 RID: 1697
	public void Init(object param)
	{
		this.LogicAFUIInit(param);
	}

	// Token: 0x040003DE RID: 990
	public Transform mObj;

	// Token: 0x040003DF RID: 991
	public UISprite BG;

	// Token: 0x040003E0 RID: 992
	public UISprite TitleBG;

	// Token: 0x040003E1 RID: 993
	public DataCallLogic LogicOnDestroy;

	// Token: 0x040003E2 RID: 994
	public DataCallLogic LogicAFUIInit;
}
