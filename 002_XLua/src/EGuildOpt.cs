/// <summary>
/// Ids BpWelfareItemView.cs passes through MsgDispatch as EGuildOpt. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2034000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public enum EGuildOpt
{
	GetWelfareInfo_Result = 2034000
}
