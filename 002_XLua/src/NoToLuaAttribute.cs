using System;

/// <summary>
/// Marks a method (InterClient's empty GetNewMsgReceived hook) as one not to export to the script
/// side. A marker only: the program does not read it at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class NoToLuaAttribute : Attribute
{
}
