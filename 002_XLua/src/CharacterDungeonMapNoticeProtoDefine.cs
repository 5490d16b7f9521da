/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as CharacterDungeonMapNoticeProtoDefine. Where
/// nothing gives a number, members keep the order they are first met in, numbered upward from
/// 2059000, above every id in use, so they cannot collide with another message.
/// </summary>
public enum CharacterDungeonMapNoticeProtoDefine
{
	S_MONSTER_DEAD_EFFECT_NTFY = 2059000
}
