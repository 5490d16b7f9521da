using System;

/// <summary>
/// Marks a method (InterClient's empty Xlua* hooks) as one to leave alone. A marker only: the
/// program does not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class SkipAttribute : Attribute
{
}
