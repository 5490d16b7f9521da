using static InterMsg.InterSkill;

// Token: 0x02000DA5 RID: 3493
public class SkillTipParam
{
	// Token: 0x06004F36 RID: 20278
	public SkillTipParam()
	{
		// Conditions default to empty so ShowConditionData hides each unset line instead of
		// failing on null.
		this.condition1Text = "";
		this.condition2Text = "";
		this.condition3Text = "";
		this.fontText = Global.GetTip("W_S_T_D_11571", new object[0]);
		// Default title; ShowConditionData always copies it to the panel, replacing the title
		// chosen from the skill level.
		this.titleText = Global.GetTip("W_S_T_D_11567", new object[0]);
	}

	// Token: 0x0400439B RID: 17307
	public ESkillType skillType;

	// Token: 0x0400439C RID: 17308
	public string qualityBgName;

	// Token: 0x0400439D RID: 17309
	public int skillID;

	// Token: 0x0400439E RID: 17310
	public int skillLevel;

	// Token: 0x0400439F RID: 17311
	public string fontText;

	// Token: 0x040043A0 RID: 17312
	public string titleText;

	// Token: 0x040043A1 RID: 17313
	public string condition1Text;

	// Token: 0x040043A2 RID: 17314
	public string condition2Text;

	// Token: 0x040043A3 RID: 17315
	public string condition3Text;

	// Token: 0x040043A4 RID: 17316
	public SkillTipParam.ExecuteCallback callBack;

	// Token: 0x02000DA6 RID: 3494
	// (Invoke) Token: 0x06004F37 RID: 20279
	public delegate void ExecuteCallback();
}
