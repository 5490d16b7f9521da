/// <summary>
/// Declares no members, so it adds no behaviour beyond being attachable.
/// </summary>
public class T4MPlantObjSC : UnityEngine.MonoBehaviour
{
}
