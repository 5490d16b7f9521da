// Stand-in for NGUI's EventDelegate: a callback, either a delegate or a method named on a target behaviour (a
// prefab's delegate names its target and method), kept in lists that Add/Set/Remove edit and Execute runs (one-shot
// entries are dropped after running). A named method's parameters get their delegate's parameters (an object, or
// its field that the parameter names); one with no object set gives null, or a value type's default.
using System.Collections.Generic;
using System.Reflection;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	/// <summary>One argument passed to a named method: the object, or its field named by field.</summary>
	[System.Serializable]
	public class Parameter
	{
		public UnityEngine.Object obj;
		public string field;

		public object value
		{
			get
			{
				if (obj == null || string.IsNullOrEmpty(@field)) return obj;
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				FieldInfo f = obj.GetType().GetField(@field, flags);
				return f != null ? f.GetValue(obj) : null;
			}
		}
	}

	[UnityEngine.SerializeField]
	private UnityEngine.MonoBehaviour mTarget;
	[UnityEngine.SerializeField]
	private string mMethodName;
	[UnityEngine.SerializeField]
	private Parameter[] mParameters;
	private Callback mCachedCallback;

	/// <summary>When set, the delegate is removed from its list after it runs once.</summary>
	public bool oneShot = false;

	public EventDelegate()
	{
	}

	public EventDelegate(Callback call)
	{
		mCachedCallback = call;
	}

	public EventDelegate(UnityEngine.MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	/// <summary>Whether there is something to call.</summary>
	private bool isValid
	{
		get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
	}

	/// <summary>Calls the callback, or the named method on the target; returns whether anything was called.</summary>
	public bool Execute()
	{
		if (mCachedCallback != null)
		{
			mCachedCallback();
			return true;
		}
		if (mTarget != null && !string.IsNullOrEmpty(mMethodName))
		{
			// Private methods of base classes are only found on the class that declares them.
			MethodInfo mi = null;
			for (System.Type t = mTarget.GetType(); t != null && mi == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == mMethodName && !m.IsGenericMethodDefinition && (mi == null || m.GetParameters().Length == 0)) mi = m;
				}
			}
			if (mi == null) return false;
			ParameterInfo[] ps = mi.GetParameters();
			object[] args = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				args[i] = mParameters != null && i < mParameters.Length ? mParameters[i].value : null;
				if (args[i] == null && ps[i].ParameterType.IsValueType) args[i] = System.Activator.CreateInstance(ps[i].ParameterType);
			}
			try
			{
				mi.Invoke(mTarget, args);
			}
			catch (TargetInvocationException e)
			{
				// The called method's own exception is passed on, not the reflection wrapper.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
			}
			return true;
		}
		return false;
	}

	private bool Matches(Callback call)
	{
		if (call == null) return false;
		if (mCachedCallback != null) return mCachedCallback.Equals(call);
		return mTarget != null && ReferenceEquals(call.Target, mTarget) && call.Method.Name == mMethodName;
	}

	public override bool Equals(object obj)
	{
		if (obj == null) return !isValid;
		if (obj is Callback) return Matches((Callback)obj);
		EventDelegate other = obj as EventDelegate;
		if (other == null) return false;
		if (ReferenceEquals(this, other)) return true;
		if (mCachedCallback != null) return other.Matches(mCachedCallback);
		if (other.mCachedCallback != null) return Matches(other.mCachedCallback);
		return mTarget == other.mTarget && mMethodName == other.mMethodName;
	}

	public override int GetHashCode()
	{
		return mCachedCallback != null ? mCachedCallback.GetHashCode() : (mMethodName ?? "").GetHashCode();
	}

	/// <summary>Runs every delegate in the list, in order; one-shot ones are removed after running.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del == null)
			{
				list.RemoveAt(i);
				continue;
			}
			del.Execute();
			// The callback may have edited the list; only step past this entry when it is still here.
			if (i >= list.Count) break;
			if (list[i] != del) continue;
			if (del.oneShot)
			{
				list.RemoveAt(i);
				continue;
			}
			i++;
		}
	}

	/// <summary>Replaces the list's contents with this callback.</summary>
	public static EventDelegate Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}

	/// <summary>Replaces the list's contents with this delegate.</summary>
	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list == null) return;
		list.Clear();
		list.Add(del);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	/// <summary>Adds the callback unless the list already holds it; returns the list's entry for it.</summary>
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate existing = list[i];
			if (existing != null && existing.Matches(callback)) return existing;
		}
		EventDelegate del = new EventDelegate(callback);
		del.oneShot = oneShot;
		list.Add(del);
		return del;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		Add(list, ev, ev != null && ev.oneShot);
	}

	/// <summary>Adds the delegate unless the list already holds an equal one.</summary>
	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || ev == null) return;
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate existing = list[i];
			if (existing != null && existing.Equals(ev)) return;
		}
		ev.oneShot = oneShot;
		list.Add(ev);
	}

	/// <summary>Removes the entry for the callback; returns whether one was there.</summary>
	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate del = list[i];
			if (del != null && del.Matches(callback))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	/// <summary>Removes the entry equal to ev; returns whether one was there.</summary>
	public static bool Remove(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; i++)
		{
			EventDelegate del = list[i];
			if (del != null && del.Equals(ev))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}
}
