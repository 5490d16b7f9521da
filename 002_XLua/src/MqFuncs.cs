/// <summary>
/// Ids AneraBtnMenuView.cs passes through MsgDispatch as MqFuncs. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2030000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum MqFuncs
{
	MQ_JJC_RED_POT = 100151
}
