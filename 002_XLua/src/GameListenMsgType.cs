/// <summary>
/// Ids FourSystemEquipPanelData.cs passes through MsgDispatch as GameListenMsgType. Members whose
/// handler another listener registers under a literal id have that id (SERVER_TO_CLIENT_MSG 219).
/// </summary>
public enum GameListenMsgType
{
	SERVER_TO_CLIENT_MSG = 219
}
