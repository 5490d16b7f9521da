/// <summary>
/// Ids NewFunctionPreviewData.cs passes through MsgDispatch as LogicDataCenter. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2211000, above every id
/// in use; no file sends or hears them under another number.
/// </summary>
public static class LogicDataCenter
{
	public const int LevelChangeMsg = 179;
	public const int SetMapInfoActMsg = 2211001;
}
