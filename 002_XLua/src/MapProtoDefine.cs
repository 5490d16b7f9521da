/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as MapProtoDefine: the server's message
/// number that InterClient dispatches (InterProtocol.cNotifyCharacterLoad 11).
/// </summary>
public enum MapProtoDefine
{
	MC_CHARACTERLOAD_CALLBACK = 11
}
