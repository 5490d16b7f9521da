/// <summary>
/// Plain data holder for one scheduled anchor slot, with date and times.
/// </summary>
public class YmAnchorScheInfo {
   public string AnchorID;
   public string ChannelID;
   public string GameID;
   public int Date;
   public string BeginTime;
   public string EndTime;
}
