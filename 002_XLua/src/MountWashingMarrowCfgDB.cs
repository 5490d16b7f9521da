using System;

/// <summary>
/// Mount washing cost and the cost of locking an attribute.
/// </summary>
[Serializable]
public class MountWashingMarrowCfgDB
{
    public string _consume; // separated by '|'
    public string _lockConsume; // separated by '|'
}
