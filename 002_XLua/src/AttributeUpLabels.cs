/// <summary>
/// The labels of the attribute gains of the mount and wing panel (MountAndWingData.attrUpLabes),
/// set in the prefab. No file of the program reads a member of it, so it declares none.
/// </summary>
[System.Serializable]
public class AttributeUpLabels
{
}
