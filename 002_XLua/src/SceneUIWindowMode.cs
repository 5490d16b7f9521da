/// <summary>
/// Ids SceneUIManager.cs passes through MsgDispatch as SceneUIWindowMode. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2024000, above every
/// id in use; no file sends or hears them under another number.
/// </summary>
public enum SceneUIWindowMode
{
	ObjectHeadInfoChange = 100212,
	ObjectExitWorld = 100213,
	ScenePlayerHeadInfoShow = 2024002
}
