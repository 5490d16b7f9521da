// Stand-in for the engine's coroutine types: Coroutine, YieldInstruction and the waits the player loop
// understands (WaitForSeconds, WaitForSecondsRealtime, WaitForEndOfFrame, WaitForFixedUpdate,
// CustomYieldInstruction, WaitUntil, WaitWhile, AsyncOperation).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal bool m_Done;
        internal Coroutine m_Parent;

        // What the routine waits on: null = the next frame.
        internal object m_Wait;
        internal float m_ResumeTime;
        internal int m_StepFrame = -1;

        internal Coroutine()
        {
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private float m_WaitUntil = -1f;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntil < 0f)
                    m_WaitUntil = Time.realtimeSinceStartup + waitTime;
                bool wait = Time.realtimeSinceStartup < m_WaitUntil;
                if (!wait)
                    m_WaitUntil = -1f;
                return wait;
            }
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !m_Predicate(); }
        }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitWhile(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return m_Predicate(); }
        }
    }

    // An operation that finishes later; coroutines that yield it resume once isDone is true.
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_IsDone;
        internal Func<float> m_Progress;
        private Action<AsyncOperation> m_Completed;
        private bool m_CompletedFired;

        public AsyncOperation()
        {
        }

        internal AsyncOperation(Func<bool> isDone, Func<float> progress)
        {
            m_IsDone = isDone;
            m_Progress = progress;
            PlayerLoopStandIn.WatchOperation(this);
        }

        public virtual bool isDone
        {
            get { return m_IsDone == null || m_IsDone(); }
        }

        public virtual float progress
        {
            get { return m_Progress != null ? m_Progress() : (isDone ? 1f : 0f); }
        }

        public int priority { get; set; }

        public event Action<AsyncOperation> completed
        {
            add
            {
                m_Completed += value;
                if (m_CompletedFired)
                    value(this);
            }
            remove { m_Completed -= value; }
        }

        // Called by the player loop each frame; fires completed once.
        internal bool PollCompleted()
        {
            if (m_CompletedFired || !isDone)
                return m_CompletedFired;
            m_CompletedFired = true;
            m_Completed?.Invoke(this);
            return true;
        }
    }
}
