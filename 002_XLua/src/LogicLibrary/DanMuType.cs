/// <summary>
/// Values of DanMuType as BarrageLogic.cs and its neighbours use them; callers cast them to and
/// from int. Barrage is danmu row 1, the row BarrageLogic.cs reads elsewhere too.
/// </summary>
public enum DanMuType
{
	Barrage = 1
}
