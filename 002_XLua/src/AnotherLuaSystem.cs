/// <summary>
/// Ids GuildRebatePanelData.cs passes through MsgDispatch as AnotherLuaSystem. Members whose
/// handler another listener registers under a literal id have that id (PassingOfParameter 219).
/// </summary>
public enum AnotherLuaSystem
{
	PassingOfParameter = 219
}
