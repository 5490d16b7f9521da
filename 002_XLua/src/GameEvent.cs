/// <summary>
/// Ids FlyShoeButton.cs passes through MsgDispatch as GameEvent. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2213000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public static class GameEvent
{
	public const int EVENT_ENTER_CITY_COMMON_SHOP = 2213000;
	public const int MODEL_PLAY_MODEL = 2213001;
	public const int GAMEEVENT_PLAYSOUND = 100206;
}
