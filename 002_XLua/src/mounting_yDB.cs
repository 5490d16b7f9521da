using System;

/// <summary>
/// Rider height offsets of a mount model, one slot per gender (200, 201).
/// </summary>
[Serializable]
public class mounting_yDB
{
    public int[] _yHeight;
    public int[] _nameHeight; // name height plus 100
    public int _cutscene_type;
    public int _mount_fly_type;
}
