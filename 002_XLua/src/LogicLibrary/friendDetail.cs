/// <summary>
/// One player offered by the one-key add friends panel, as OneKeyAddFriendsLogic cuts it from the
/// server's text: name, job and level, kept as the text they arrived in. A struct, so a record is
/// filled field by field without being created first.
/// </summary>
public struct friendDetail
{
    public string name;

    public string job;

    public string level;
}
