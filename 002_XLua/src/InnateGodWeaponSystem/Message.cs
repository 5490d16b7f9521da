namespace InnateGodWeaponSystem
{
	/// <summary>
	/// Values of InnateGodWeaponSystem.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum Message
	{
		S2C_GodWeaponPanelData,
		S2C_Open_Roles,
		S2C_Weapon_PracticeResult,
		S2C_Weapon_RefineWeapon,
		S2C_Practice_Innte,
		S2C_Practice_Innte_LeveUp,
		S2C_Practice_Innte_Operate,
		S2C_Practice_Innte_FusionTransform,
		S2C_Practice_Innte_Attribute_Info
	}
}
