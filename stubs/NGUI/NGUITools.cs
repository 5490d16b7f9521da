// Stand-in for NGUI's NGUITools: child creation and destruction, activation, parent look-up and collider fitting.
using UnityEngine;

public static class NGUITools
{
	/// <summary>Makes a copy of prefab under parent, on the parent's layer, with a reset local transform.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>Destroys every child of t (detaching them first, so the child count is 0 right away).</summary>
	public static void DestroyChildren(Transform t)
	{
		if (t == null) return;
		while (t.childCount > 0)
		{
			Transform child = t.GetChild(0);
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	/// <summary>The first component of type T on go or one of its parents.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		return FindInParents<T>(go.transform);
	}

	/// <summary>The first component of type T on trans or one of its parents.</summary>
	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>Fits the box collider on go to its widget's rectangle, or to the bounds of the widgets under it.</summary>
	public static void UpdateWidgetCollider(GameObject go)
	{
		if (go == null) return;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) return;
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null)
		{
			Vector2 po = NGUIMath.GetPivotOffset(w.pivot);
			float x = (0.5f - po.x) * w.width;
			float y = (0.5f - po.y) * w.height;
			box.center = new Vector3(x, y, box.center.z);
			box.size = new Vector3(w.width, w.height, box.size.z);
		}
		else
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
			box.center = b.center;
			box.size = new Vector3(b.size.x, b.size.y, box.size.z);
		}
	}
}
