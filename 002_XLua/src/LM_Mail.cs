/// <summary>
/// Ids EmailItemView.cs passes through MsgDispatch as LM_Mail. Members whose handler another
/// listener registers under a literal id have that id (LM_IN_FORM_MAIL_ITEM 1009,
/// LM_IN_FORM_MAIL_ITEM_ATTACH 1011).
/// </summary>
public enum LM_Mail
{
	LM_IN_FORM_MAIL_ITEM = 1009,
	LM_IN_FORM_MAIL_ITEM_ATTACH = 1011
}
