using System;

/// <summary>
/// Personal shop: name, tag, costs and refresh time.
/// </summary>
[Serializable]
public class personal_shop_baseDB
{
    public int _shop_type;
    public string _shop_name;
    public int _show_tag; // 1 shows the shop as a tag
    public int _show_cost_id; // currency shown
    public int _refresh_cost_id;
    public string _refresh_time;
}
