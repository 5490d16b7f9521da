/// <summary>
/// The server's state of one advancement dungeon on JinJiePanelData, taken at one index from the
/// lists of JinJieProto.Panel_info: the cost, the button's caption and state, the tip window,
/// the double-reward flag, the label and whether the discounted price is shown.
/// </summary>
public class JinJieFuBenServerInfo
{
    public int mConsume;

    public string mButton;

    public int mButtonState;

    public int mTipWindId;

    public int mDouble;

    public string strLable;

    public bool bNeedDisPrice;
}
