/// <summary>
/// Ids CardInfoView.cs passes through MsgDispatch as CB_ID. Where nothing gives a number, members
/// keep the order they are first met in, numbered upward from 2032000, above every id in use; no
/// file sends or hears them under another number.
/// </summary>
public enum CB_ID
{
	CB_Spirit = 2032000
}
