using UnityEngine;

// Token: 0x020000F4 RID: 244
public class PubBGParam
{
	// Token: 0x0600069E RID: 1694
	public PubBGParam()
	{
		// Defaults give a 500 by 720 background at the parent's origin with unit scale; depths
		// stay 0 unless set.
		this.Width = 500;
		this.Height = 720;
		this.LocalPostion = Vector3.zero;
		this.LocalScale = Vector3.one;
	}

	// Token: 0x040003D7 RID: 983
	public int Width;

	// Token: 0x040003D8 RID: 984
	public int Height;

	// Token: 0x040003D9 RID: 985
	public Transform Parent;

	// Token: 0x040003DA RID: 986
	public int BGDepth;

	// Token: 0x040003DB RID: 987
	public int PanelDepth;

	// Token: 0x040003DC RID: 988
	public Vector3 LocalPostion;

	// Token: 0x040003DD RID: 989
	public Vector3 LocalScale;
}
