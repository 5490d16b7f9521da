/// <summary>
/// Holds one message's fields, which MessageItemNewView.SetData copies into its row.
/// </summary>
public class EmailItemParam
{
	public string id;
	public string title;
	public string content;

	public int type;

	public int time;

	public int status;

	public string reply;
}
