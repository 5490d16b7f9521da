/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as MapProtoDefine: the server's message
/// number that InterClient dispatches (InterProtocol.cNotifyCharacterLoad 11).
/// </summary>
public enum MapProtoDefine
{
	MC_CHARACTERLOAD_CALLBACK = 11
}
