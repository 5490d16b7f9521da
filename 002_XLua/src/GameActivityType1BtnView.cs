/// <summary>
/// Adds nothing and behaves exactly like GameActivityBtnView.
/// </summary>
public class GameActivityType1BtnView : GameActivityBtnView
{
}
