// Stand-in for NGUI's UIDragDropItem: an object that can be dragged and dropped. The drag messages it receives
// ("OnDragStart", "OnDrag", "OnDragEnd") move it and call the drag-drop steps subclasses override; the drop
// surface is the object under the last event hit.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	/// <summary>Whether a copy is dragged instead of the object itself.</summary>
	public bool cloneOnDrag = false;

	/// <summary>Whether the item can be dragged at all.</summary>
	public bool interactable = true;

	protected bool mDragging = false;

	protected virtual void Start()
	{
	}

	protected virtual void OnDragStart()
	{
		if (!enabled || mDragging) return;
		OnDragDropStart();
		if (!interactable) return;
		mDragging = true;
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		if (!mDragging || !enabled) return;
		transform.localPosition += new Vector3(delta.x, delta.y, 0f);
	}

	protected virtual void OnDragEnd()
	{
		if (!mDragging) return;
		mDragging = false;
		Collider hit = UICamera.lastHit.collider;
		OnDragDropRelease(hit != null ? hit.gameObject : null);
		OnDragDropEnd();
	}

	/// <summary>The drag has started.</summary>
	protected virtual void OnDragDropStart()
	{
	}

	/// <summary>The item was let go over the given surface (null when over nothing).</summary>
	protected virtual void OnDragDropRelease(GameObject surface)
	{
	}

	/// <summary>The drag-drop is over.</summary>
	protected virtual void OnDragDropEnd()
	{
	}
}
