// Stand-in for UnityEngine.ScriptableObject: a data object not attached to any GameObject.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Creates instances internally only; Unity's ScriptableObject.CreateInstance is public.
    /// </summary>
    public class ScriptableObject : Object
    {
        internal static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        internal static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject o = (ScriptableObject)Activator.CreateInstance(type, true);
            PlayerLoopStandIn.CallScriptableMessage(o, "Awake");
            PlayerLoopStandIn.CallScriptableMessage(o, "OnEnable");
            return o;
        }
    }
}
