/// <summary>
/// Empty virtual hooks; each does nothing unless a subclass overrides it.
/// </summary>
public class CustomBehavior : AFBaseData
{
    public virtual void Init(object param)
    {
    }

    public virtual void OnStart()
    {
    }

    public virtual void Refresh(object param)
    {
    }

    public virtual void Requestor(FullShieldWindowMsg menu)
    {
    }
}
