/// <summary>
/// Ids Fashion_LiaoTianKuangItemView.cs passes through MsgDispatch as MainRedPoint. Members whose
/// handler another listener registers under a literal id have that id (ItemChangeRedPoint 1000003).
/// </summary>
public enum MainRedPoint
{
	ItemChangeRedPoint = 1000003
}
