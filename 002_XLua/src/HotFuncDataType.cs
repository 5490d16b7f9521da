/// <summary>
/// Ids NewFunctionPreviewData.cs passes through MsgDispatch as HotFuncDataType. Members whose
/// handler another listener registers under a literal id have that id (F_SlideContent 100141).
/// Where nothing gives a number, members keep the order they are first met in, numbered upward from
/// 2204000, above every id in use; no file sends or hears them under another number.
/// </summary>
public static class HotFuncDataType
{
	public const int F_SetFunctionPreviewActive = 100177;
	public const int F_SlideContent = 100141;
	public const int F_UiManagerUpdate = 2204001;
	public const int F_PreviewShow = 100183;
}
