namespace KernelCustomDefine
{
	/// <summary>
	/// Ids CameraController.cs passes through MsgDispatch as KernelCustomDefine.ClientMsg. Members
	/// whose handler another listener registers under a literal id have that id (C_NOTIFY_MAP_ENTER
	/// 1071).
	/// </summary>
	public enum ClientMsg
	{
		C_NOTIFY_MAP_ENTER = 1071
	}
}
