using System;
using UnityEngine;

// Token: 0x02000ABE RID: 2750
public class PubBgPrefabParam
{
	// Token: 0x06004067 RID: 16487
	public PubBgPrefabParam(string titleName, Transform parent, Action closeFunction)
	{
		// Defaults match PubBgPrefabView.defaultWidth and defaultHeight, 992 by 616.
		this.Width = 992;
		this.Height = 616;
		this.LocalPostion = Vector3.zero;
		this.LocalRotation = Vector3.zero;
		this.LocalScale = Vector3.one;
		this.ShowTitleName = true;
		this.TitleName = string.Empty;
		this.ShowCloseBtn = true;
		this.ShowBgShield = true;
		// By default a tap on the dimmed backdrop closes the frame too, as long as the close
		// button is shown.
		this.isBgShieldClosed = true;
		this.BgShieldName = "zhezhaohei";
		this.TitleName = titleName;
		// TitleName was set to empty above and is replaced here by the argument.
		this.Parent = parent;
		this.CloseFunction = closeFunction;
	}

	// Token: 0x04002FFE RID: 12286
	public PubBgPrefabType BgType;

	// Token: 0x04002FFF RID: 12287
	public int Width;

	// Token: 0x04003000 RID: 12288
	public int Height;

	// Token: 0x04003001 RID: 12289
	public Transform Parent;

	// Token: 0x04003002 RID: 12290
	public int PanelDepth;

	// Token: 0x04003003 RID: 12291
	public Vector3 LocalPostion;

	// Token: 0x04003004 RID: 12292
	public Vector3 LocalRotation;

	// Token: 0x04003005 RID: 12293
	public Vector3 LocalScale;

	// Token: 0x04003006 RID: 12294
	public bool ShowTitleName;

	// Token: 0x04003007 RID: 12295
	public string TitleName;

	// Token: 0x04003008 RID: 12296
	public bool ShowCloseBtn;

	// Token: 0x04003009 RID: 12297
	public Action CloseFunction;

	// Token: 0x0400300A RID: 12298
	public bool ShowBgShield;

	// Token: 0x0400300B RID: 12299
	public bool isBgShieldClosed;

	// Token: 0x0400300C RID: 12300
	public string BgShieldName;
}
