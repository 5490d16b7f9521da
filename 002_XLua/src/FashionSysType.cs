/// <summary>
/// Kind of fashion a fashion scroll list shows; items are named "<kind>_<id>". 2, 3, 4 and 20 are
/// the kinds the surface, wing, mount and head-icon panels pass; the chat-frame kind follows the
/// mount kind (5).
/// </summary>
public enum FashionSysType
{
	ROLEFASHION = 2,
	CHIBANG = 3,
	ZUOQI = 4,
	LIAOTIANKUANG,
	TOUXIANG = 20
}
