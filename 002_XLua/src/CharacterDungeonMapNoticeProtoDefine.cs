/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as CharacterDungeonMapNoticeProtoDefine: the
/// server's message number (InterProtocol.S_C_Monster_Dead_Effect_Ntfy 1090).
/// </summary>
public enum CharacterDungeonMapNoticeProtoDefine
{
	S_MONSTER_DEAD_EFFECT_NTFY = 1090
}
