// Stand-in for UnityEngine.MonoBehaviour: a script component whose message methods (Awake, OnEnable,
// Start, Update, LateUpdate, OnDisable, OnDestroy ...) are found by name and run by the player loop;
// it owns its coroutines and its Invoke timers.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;
        internal bool m_OnDestroyCalled;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // ---- lifecycle, driven by GameObject activation and the player loop ----

        internal void OnBecameActive()
        {
            if (m_Destroyed)
                return;
            if (!m_Awoken)
            {
                m_Awoken = true;
                PlayerLoopStandIn.CallMessage(this, "Awake");
                if (m_Destroyed || !gameObject.activeInHierarchy)
                    return;
            }
            if (m_Enabled && !m_OnEnableCalled)
            {
                m_OnEnableCalled = true;
                PlayerLoopStandIn.CallMessage(this, "OnEnable");
            }
        }

        internal void OnBecameInactive()
        {
            PlayerLoopStandIn.StopCoroutinesOf(this);
            if (m_OnEnableCalled)
            {
                m_OnEnableCalled = false;
                PlayerLoopStandIn.CallMessage(this, "OnDisable");
            }
        }

        internal void OnEnabledChanged()
        {
            if (!m_Awoken || m_GameObject == null || !m_GameObject.activeInHierarchy)
                return;
            if (m_Enabled && !m_OnEnableCalled)
            {
                m_OnEnableCalled = true;
                PlayerLoopStandIn.CallMessage(this, "OnEnable");
            }
            else if (!m_Enabled && m_OnEnableCalled)
            {
                m_OnEnableCalled = false;
                PlayerLoopStandIn.CallMessage(this, "OnDisable");
            }
        }

        internal void RunOnDestroy()
        {
            PlayerLoopStandIn.StopCoroutinesOf(this);
            PlayerLoopStandIn.CancelInvokesOf(this, null);
            if (m_Awoken && !m_OnDestroyCalled)
            {
                m_OnDestroyCalled = true;
                PlayerLoopStandIn.CallMessage(this, "OnDestroy");
            }
        }

        // ---- Invoke ----

        public void Invoke(string methodName, float time)
        {
            PlayerLoopStandIn.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoopStandIn.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            PlayerLoopStandIn.CancelInvokesOf(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoopStandIn.CancelInvokesOf(this, methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return PlayerLoopStandIn.IsInvoking(this, methodName);
        }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
                throw new NullReferenceException("routine is null");
            return StartCoroutineChecked(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = ScriptMethods.FindMessageTarget(GetType(), methodName, value);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            IEnumerator routine;
            try
            {
                routine = (IEnumerator)m.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
            return StartCoroutineChecked(routine, methodName);
        }

        private Coroutine StartCoroutineChecked(IEnumerator routine, string methodName)
        {
            if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerLoopStandIn.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            PlayerLoopStandIn.StopCoroutine(this, routine, null, null);
        }

        public void StopCoroutine(Coroutine routine)
        {
            PlayerLoopStandIn.StopCoroutine(this, null, routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            PlayerLoopStandIn.StopCoroutine(this, null, null, methodName);
        }

        public void StopAllCoroutines()
        {
            PlayerLoopStandIn.StopCoroutinesOf(this);
        }
    }
}
