/// <summary>
/// Values of EquipUnit as GMChatItemData.cs and its neighbours use them; callers cast them to and
/// from int. They are GetAppearanceID keys: the head icon name is read at 2200 and the head frame
/// at 2000 (Global.cs, FriendChatItemData.cs), as GMChatItemData uses RoleOut and Head.
/// </summary>
public enum EquipUnit
{
	RoleOut = 2200,
	Head = 2000
}
