using UnityEngine;

/// <summary>
/// Button view of the task help popup (see TaskHelpView). The client reaches it only through the
/// generated hot-fix delegate __XLua_Gen_Delegate554, which returns one; no file reads a member of
/// it, so it holds none.
/// </summary>
public class TaskHelpButtonView : MonoBehaviour
{
}
