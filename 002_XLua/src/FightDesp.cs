/// <summary>
/// The power description of the mount and wing panel (MountAndWingData.fdesp), set in the
/// prefab. No file of the program reads a member of it, so it declares none.
/// </summary>
[System.Serializable]
public class FightDesp
{
}
