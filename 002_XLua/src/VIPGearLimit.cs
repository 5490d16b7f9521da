/// <summary>
/// VIP gear a storyline chapter requires, read as the first number of the section config's _limit
/// field. No caller names a gear, so the type has no named members.
/// </summary>
public enum VIPGearLimit
{
}
