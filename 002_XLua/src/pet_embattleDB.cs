using System;

/// <summary>
/// Companion formation: name, icon and texture.
/// </summary>
[Serializable]
public class pet_embattleDB
{
    public int _id;
    public string _name;
    public string _icon;
    public string _texture;
    public int _act_level;
}
