// Stand-in for NGUI's UICamera: the event camera. Holds the last event's camera, hit, positions and touch, and
// the event receiver mask; no input is read here (clicks reach listeners as "OnClick" messages sent to objects).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification
	{
		None,
		Always,
		BasedOnDelta,
	}

	/// <summary>One mouse button or touch: where it is and whether a release counts as a click.</summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	private static readonly List<UICamera> list = new List<UICamera>();
	private static Camera mCurrentCamera;

	/// <summary>The camera of the last event; the first event camera's own camera until an event sets it.</summary>
	public static Camera currentCamera
	{
		get
		{
			if (mCurrentCamera != null) return mCurrentCamera;
			UICamera h = eventHandler;
			return h != null ? h.cachedCamera : null;
		}
		set { mCurrentCamera = value; }
	}

	public static RaycastHit lastHit;
	public static Vector3 lastWorldPosition = Vector3.zero;
	public static Vector2 lastEventPosition = Vector2.zero;
	public static MouseOrTouch currentTouch = new MouseOrTouch();

	/// <summary>Whether the pointer is over a UI element; nothing is hit-tested here, so never.</summary>
	public static bool isOverUI
	{
		get { return false; }
	}

	/// <summary>The first enabled event camera.</summary>
	public static UICamera eventHandler
	{
		get
		{
			for (int i = 0; i < list.Count; i++)
			{
				UICamera c = list[i];
				if (c != null && c.enabled && c.gameObject.activeInHierarchy) return c;
			}
			return null;
		}
	}

	/// <summary>The layers whose objects receive events.</summary>
	public LayerMask eventReceiverMask = -1;

	public Camera cachedCamera
	{
		get { return GetComponent<Camera>(); }
	}

	/// <summary>The event camera whose camera draws the given layer.</summary>
	public static UICamera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		for (int i = 0; i < list.Count; i++)
		{
			UICamera c = list[i];
			if (c == null) continue;
			Camera cam = c.cachedCamera;
			if (cam != null && (cam.cullingMask & mask) != 0) return c;
		}
		return null;
	}

	protected virtual void Awake()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	protected virtual void OnDestroy()
	{
		list.Remove(this);
	}
}
