// Stand-in for UnityEngine.Component and UnityEngine.Behaviour: a part attached to one GameObject;
// the lookups pass through to that GameObject. Behaviour adds the enabled flag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public Component()
        {
            m_GameObject = GameObject.s_ConstructingFor;
        }

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject == null ? null : m_GameObject.transform; }
        }

        public override string name
        {
            get { return m_GameObject == null ? base.name : m_GameObject.name; }
            set
            {
                if (m_GameObject == null)
                    base.name = value;
                else
                    m_GameObject.name = value;
            }
        }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            m_GameObject.CollectComponents(typeof(T), list, false, false, true);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        // A field-by-field copy for Instantiate, not yet attached to any GameObject.
        internal Component ShallowCopyComponent()
        {
            return (Component)ShallowCopy();
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed)
                return;
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
                return;
            }
            if (this is MonoBehaviour mb)
            {
                mb.OnBecameInactive();
                mb.RunOnDestroy();
            }
            m_Destroyed = true;
            if (m_GameObject != null)
                m_GameObject.RemoveComponent(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                if (this is MonoBehaviour mb && !m_Destroyed)
                    mb.OnEnabledChanged();
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }
    }
}
