/// <summary>
/// Holds a degree paired with a label color, and runs an optional delegate on each new instance.
/// </summary>
[System.Serializable]
public class DegreeColorPairs
{
    public int degree;
    public UnityEngine.Color labelColor;

    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    public DegreeColorPairs()
    {
        // Reading the static field into a local once means the null check and the call use the
        // same delegate.
        XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
        if (hotfix != null)
        {
            hotfix(this);
        }
    }
}
