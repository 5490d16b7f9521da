/// <summary>
/// Ids Interface2144sdk.cs passes through MsgDispatch as EM_UI_ID. UI_COMM_TIP is 100095: sent with
/// a TipParam, like every literal sender of 100095.
/// </summary>
public enum EM_UI_ID
{
	UI_COMM_TIP = 100095
}
