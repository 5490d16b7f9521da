/// <summary>
/// Plain data: a JSON file name, a scale that defaults to 1, and a main-list flag.
/// </summary>
public class FullShieldOption
{
    public string jsonFileName;
    public float scale = 1;
    public bool showMainList;
}
