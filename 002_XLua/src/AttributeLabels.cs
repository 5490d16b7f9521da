/// <summary>
/// The attribute labels of the mount and wing panel (MountAndWingData.attrLabels), set in the
/// prefab. No file of the program reads a member of it, so it declares none.
/// </summary>
[System.Serializable]
public class AttributeLabels
{
}
