using System;

/// <summary>
/// Random name parts: a first part and a male or female last part.
/// </summary>
[Serializable]
public class name_libraryDB
{
    public string _t_first;
    public string _t_malelast;
    public string _t_femalelast;
}
