/// <summary>
/// Ids CameraEffect.cs passes through MsgDispatch as MSGDEFINE. Members whose handler another
/// listener registers under a literal id have that id (OPENMAPLOADING 100067, QUITMAPLOADING
/// 100184). Where nothing gives a number, members keep the order they are first met in, numbered
/// upward from 2006000, above every id in use; no file sends or hears them under another number.
/// </summary>
public enum MSGDEFINE
{
	ON_PRELOADING = 100109,
	OPENMAPLOADING = 100067,
	QUITMAPLOADING = 100184,
	UI_CROSS_MAP = 2006001,
	UI_CLOSE_ALL_LOADING = 2006002,
	SHOWTASKHEAD = 2006003
}
