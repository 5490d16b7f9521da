// Stand-in for UnityEngine.AndroidJavaClass / AndroidJavaObject: the bridge to an Android device's Java
// classes. There is no device here, so every call that would reach Java throws.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
            if (!(this is AndroidJavaClass))
                throw NoDevice("new " + className);
        }

        internal static Exception NoDevice(string what)
        {
            return new UnityException("AndroidJavaObject: no Android device or Java VM in this player (" + what + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            throw NoDevice(m_ClassName + "." + methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            throw NoDevice(m_ClassName + "." + fieldName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(className)
        {
        }
    }
}
