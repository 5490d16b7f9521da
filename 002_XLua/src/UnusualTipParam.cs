/// <summary>
/// A login or connection notice sent to ConnectFailTips: its kind (Type) and the text shown. A
/// struct, so a caller can start from default(UnusualTipParam) and set the fields.
/// </summary>
public struct UnusualTipParam
{
    public int Type;

    public string Tips;
}
