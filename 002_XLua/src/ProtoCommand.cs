/// <summary>
/// Ids FlowerSystemGetPanelView.cs passes through MsgDispatch as ProtoCommand. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2209000, above every id
/// in use; no file sends or hears them under another number.
/// KeepPopMessage_COMMTIPSWINDOW is 100095: sent with a TipParam, like every literal sender of 100095.
/// </summary>
public static class ProtoCommand
{
	public const int KeepPopMessage_COMMTIPSWINDOW = 100095;
}
