/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as MapProtoDefine. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2058000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum MapProtoDefine
{
	MC_CHARACTERLOAD_CALLBACK = 2058000
}
