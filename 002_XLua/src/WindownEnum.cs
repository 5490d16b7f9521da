/// <summary>
/// Window ids the server sends with its every-day window notice (206). renwuMessage and the
/// copyX/systemX/playX bounds split the ids into ranges; nothing gives the numbers, so members keep
/// the order UIMsgReceive first names them in, which keeps each bound above the one before.
/// </summary>
public enum WindownEnum
{
	renwuMessage,
	copyXMessage,
	systemXMessage,
	playXMessage,
	GeRenXinXi,
	ShuaXiaoHuan,
	HuanCun,
	XueSe,
	LeaveServerBtn,
	MainCityTaskBtn,
	knapsackMessage,
	xiuLian,
	HuoLi,
	GodDomain,
	ChengJiu,
	DianFeng,
	ShenMi,
	MyMarriage,
	SearchPartner,
	Shop,
	Blacksmith,
	GuiFan,
	BlackMarketFamily
}
