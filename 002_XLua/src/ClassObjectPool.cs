/*
 * Stack-based pool of reference objects. New pops a pooled instance and runs the reset action on
 * it, or builds a fresh one and runs the one-time init action. Recycle pushes an instance back
 * without resetting it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

// 可以用辅助泛型方法T New(), void Recycle(T go）

[Hotfix]
public class ClassObjectPool<T> where T : class, new()
{
    private Stack<T> m_objectStack;
    private Action<T> m_resetAction;
    private Action<T> m_onetimeInitAction;

    public ClassObjectPool(int initialBufferSize, Action<T> ResetAction = null, Action<T> OnetimeInitAction = null)
    {
        // initialBufferSize only sets the stack's starting capacity; the pool stays empty until
        // PreCreate or Recycle adds objects.
        m_objectStack = new Stack<T>(initialBufferSize);
        m_resetAction = ResetAction;
        m_onetimeInitAction = OnetimeInitAction;
    }

    public void PreCreate(int number)
    {
        for (int i = 0; i < number; i++)
        {
            m_objectStack.Push(Create());
        }
    }

    public T New()
    {
        if (m_objectStack.Count > 0)
        {
            return Pop();
        }

        return Create();
    }

    private T Create()
    {
        T v = new T();
        if (m_onetimeInitAction != null)
        {
            m_onetimeInitAction(v);
        }
        return v;
    }

    private T Pop()
    {
        T v = m_objectStack.Pop();
        if (m_resetAction != null)
        {
            m_resetAction(v);
        }
        return v;
    }

    public void Recycle(T obj)
    {
        m_objectStack.Push(obj);
    }

    public void ReleaseAll()
    {
        // Clearing only drops the references; no reset or cleanup runs on the discarded objects.
        m_objectStack.Clear();
    }

    public int Count()
    {
        return m_objectStack.Count;
    }
}
