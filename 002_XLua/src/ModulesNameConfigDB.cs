using System;

/// <summary>
/// A manager or proxy class that UIMsgReceive creates by name at start-up.
/// </summary>
[Serializable]
public class ModulesNameConfigDB
{
    public int _fileType; // 0 is a manager, 1 a proxy
    public string _name; // class name, resolved with Type.GetType
    public int _needInit; // the init pass (InitManagersProxy argument) that initialises it
}
