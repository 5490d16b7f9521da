/// <summary>
/// One skill or buff picture to fly over a character, read by InterClient.netNotifySkillBuffPicture
/// from its message as ints in this order: nSrcID (once for the message), then per entry nType and
/// nTypeId (a skill_fly_pictureDB id). Dispatched as GHOST_FLY_PICTURE.
/// </summary>
public class SkillBuffFlyPicture
{
    public int nSrcID;

    public int nType;

    public int nTypeId;
}
