/// <summary>
/// Plain data holder for an anchor's ID and profile text fields.
/// </summary>
public class YmAnchorBaseInfo {
    public string AnchorID;

    public string Nickname;

    public string ProfilePhoto;

    public string UserID;

    public string Signature;
}
