using System;

/// <summary>
/// Border NPC function: daily count, text and the two paid buttons.
/// </summary>
[Serializable]
public class npc_bjzg_funcDB
{
    public string _t_text; // '%s' is replaced by the count done
    public int _t_TotalNum;
    public int _button1; // price of the first button
    public int _button1_id; // money type of the first button
    public int _button2; // price of the second button
    public int _button2_id; // money type of the second button
}
