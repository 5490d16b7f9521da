// Files call MsgDispatch both as AllaNor.MsgDispatch and unqualified without importing AllaNor,
// so the namespace is imported for the whole assembly.
global using AllaNor;
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace AllaNor
{
    /// <summary>
    /// The client's message bus. Listeners register an Action under a message id; SendMsg hands the
    /// param to every listener of that id. An id is a string name or a number: an enum member and
    /// the int (or uint) of the same value are one id, so InterClient's numbered server messages
    /// reach listeners registered with EMsgType, LocalMsgType, ... members.
    /// A message sent on the main thread reaches its listeners inside SendMsg (a view's Awake sends
    /// itself to its logic, which fills the view's Logic* fields before Init runs). One sent from
    /// another thread (the socket's callbacks) waits in a queue that the main thread delivers on the
    /// next frame, in the order sent, unless executeRightNow asks for delivery on the calling thread.
    /// Listeners are looked up when a message is delivered, so one removed before then gets nothing.
    /// </summary>
    public static class MsgDispatch
    {
        /// <summary>
        /// Ids of messages that a panel sends to the shared panels outside it.
        /// </summary>
        public enum OutPanelMsgID
        {
            /// <summary>InterClient's common Lua reply: a dictionary of windowid, talkid and msg stream.</summary>
            emCommonLuaMsg = 219,
        }

        /// <summary>
        /// Ids of messages that open shared pieces inside a panel.
        /// </summary>
        public enum InnerPanelMsgID
        {
            /// <summary>The two-button confirm tip, filled from a TipParam (CommTipData listens on 100095).</summary>
            emShowCommSellConfirmTip = 100095,
        }

        /// <summary>
        /// Window ids that come in the "windowid" of a common Lua reply.
        /// </summary>
        public enum engine_window_id
        {
            // No caller shows the group window's number; declaration order.
            engine_window_id_group,
        }

        static readonly Dictionary<object, List<Delegate>> mListeners = new Dictionary<object, List<Delegate>>();

        struct PendingMsg
        {
            public object id;
            public object param;
        }

        static readonly Queue<PendingMsg> mPending = new Queue<PendingMsg>();
        static readonly object mLock = new object();
        static Pump mPump;
        static int mMainThreadId = -1;

        /// <summary>
        /// Numbers of every kind, enum members included, become one long key; strings and other
        /// objects are their own key.
        /// </summary>
        static object Key(object id)
        {
            if (id is Enum || id is int || id is uint || id is long || id is ulong || id is short || id is ushort || id is byte || id is sbyte)
            {
                return Convert.ToInt64(id);
            }
            return id;
        }

        static void Add(object id, Delegate handler)
        {
            if (id == null || handler == null)
            {
                return;
            }
            EnsurePump();
            object key = Key(id);
            lock (mLock)
            {
                List<Delegate> list;
                if (!mListeners.TryGetValue(key, out list))
                {
                    list = new List<Delegate>();
                    mListeners.Add(key, list);
                }
                // A handler added twice is called twice, once per registration.
                list.Add(handler);
            }
        }

        /// <summary>
        /// Removes one registration equal to handler: a new delegate over the same method and
        /// target matches the one that was added.
        /// </summary>
        static void Remove(object id, Delegate handler)
        {
            if (id == null || handler == null)
            {
                return;
            }
            object key = Key(id);
            lock (mLock)
            {
                List<Delegate> list;
                if (mListeners.TryGetValue(key, out list))
                {
                    list.Remove(handler);
                    if (list.Count == 0)
                    {
                        mListeners.Remove(key);
                    }
                }
            }
        }

        public static void AddListener(object id, Action<object> handler)
        {
            Add(id, handler);
        }

        public static void AddListener<T>(object id, Action<T> handler)
        {
            Add(id, handler);
        }

        public static void RemoveListener(object id, Action<object> handler)
        {
            Remove(id, handler);
        }

        public static void RemoveListener<T>(object id, Action<T> handler)
        {
            Remove(id, handler);
        }

        /// <summary>
        /// Sends param to the listeners of id: at once on the main thread or with executeRightNow,
        /// else on the main thread's next frame. Has the form of InterClient.DispatchMsgCb, so
        /// InterClient's messages come in here.
        /// </summary>
        public static void SendMsg(object id, object param = null, bool executeRightNow = false)
        {
            if (id == null)
            {
                return;
            }
            if (executeRightNow || mMainThreadId == -1 || Thread.CurrentThread.ManagedThreadId == mMainThreadId)
            {
                Deliver(id, param);
                return;
            }
            lock (mLock)
            {
                PendingMsg msg;
                msg.id = id;
                msg.param = param;
                mPending.Enqueue(msg);
            }
        }

        /// <summary>
        /// The typed spelling of SendMsg(id, param, executeRightNow): the second value is the
        /// executeRightNow flag.
        /// </summary>
        public static void SendMsg<T1, T2>(object id, T1 param, T2 executeRightNow)
        {
            object flag = executeRightNow;
            SendMsg(id, (object)param, flag is bool && (bool)flag);
        }

        static void Deliver(object id, object param)
        {
            object key = Key(id);
            Delegate[] handlers;
            lock (mLock)
            {
                List<Delegate> list;
                if (!mListeners.TryGetValue(key, out list))
                {
                    return;
                }
                handlers = list.ToArray();
            }
            for (int i = 0; i < handlers.Length; i++)
            {
                Delegate handler = handlers[i];
                // A listener removed by an earlier one during this delivery is skipped.
                if (!IsListening(key, handler))
                {
                    continue;
                }
                try
                {
                    Invoke(handler, param);
                }
                catch (Exception e)
                {
                    Debug.LogError("MsgDispatch " + id + ": " + e);
                }
            }
        }

        static bool IsListening(object key, Delegate handler)
        {
            lock (mLock)
            {
                List<Delegate> list;
                return mListeners.TryGetValue(key, out list) && list.Contains(handler);
            }
        }

        /// <summary>
        /// Action&lt;object&gt; takes any param; an Action&lt;T&gt; listener is called when param is
        /// a T (or null for a reference T) and skipped otherwise.
        /// </summary>
        static void Invoke(Delegate handler, object param)
        {
            Action<object> action = handler as Action<object>;
            if (action != null)
            {
                action(param);
                return;
            }
            Type paramType = handler.GetType().GetGenericArguments()[0];
            if (param == null ? !paramType.IsValueType : paramType.IsInstanceOfType(param))
            {
                handler.DynamicInvoke(param);
            }
        }

        /// <summary>
        /// Delivers the messages queued from other threads.
        /// </summary>
        static void DeliverPending()
        {
            PendingMsg[] batch;
            lock (mLock)
            {
                if (mPending.Count == 0)
                {
                    return;
                }
                batch = mPending.ToArray();
                mPending.Clear();
            }
            for (int i = 0; i < batch.Length; i++)
            {
                Deliver(batch[i].id, batch[i].param);
            }
        }

        /// <summary>
        /// Makes sure the component that delivers the queue each frame exists, on the Engine's
        /// GameObject (the same host as the Loader). Listeners are added on the main thread, so it
        /// is made there, by the first AddListener.
        /// </summary>
        static void EnsurePump()
        {
            if (mPump != null)
            {
                return;
            }
            if (!Engine.Instance.IsInitialed)
            {
                Engine.Instance.Init();
            }
            mMainThreadId = Thread.CurrentThread.ManagedThreadId;
            mPump = Engine.Instance.GetGameObject().AddComponent<Pump>();
        }

        /// <summary>
        /// Runs DeliverPending once a frame. The thread that runs the frames is the main thread.
        /// </summary>
        class Pump : MonoBehaviour
        {
            void Update()
            {
                mMainThreadId = Thread.CurrentThread.ManagedThreadId;
                DeliverPending();
            }
        }
    }
}
