/// <summary>
/// Ids of client events on AllaNor.MsgDispatch that carry a panel's data.
/// </summary>
public enum ProtoCode
{
    /// <summary>Opens the shared confirm tip from a TipParam (CommTipData listens on 100095).</summary>
    OPEN_TIP = 100095,
}
