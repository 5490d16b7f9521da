/// <summary>
/// Values of AvatarType as ChatMessage.cs and its neighbours use them; callers cast them to and
/// from int. They are GetAppearanceID keys, as Global.cs reads the head frame at 2000, the chat
/// bubble at 2100 and the head icon at 2200.
/// </summary>
public enum AvatarType
{
	Frame = 2000,
	Bubble = 2100,
	Head = 2200
}
