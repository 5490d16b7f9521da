// Stand-in for NGUI's UIGrid: lays its children out in cells for real (in child order, or sorted), skipping
// inactive ones when hideInactive is set; Reposition runs now, repositionNow on the next Update.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
	public delegate void OnReposition();

	public enum Arrangement
	{
		Horizontal,
		Vertical,
		CellSnap,
	}

	public enum Sorting
	{
		None,
		Alphabetic,
		Horizontal,
		Vertical,
		Custom,
	}

	/// <summary>Which way new lines go.</summary>
	public enum Direction
	{
		Down,
		Up,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public Direction direction = Direction.Down;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;

	/// <summary>Cells per line; 0 or less puts every cell on one line.</summary>
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>Whether children spring to their cells instead of jumping.</summary>
	public bool animateSmoothly = false;

	/// <summary>Whether inactive children are left out of the layout.</summary>
	public bool hideInactive = true;

	/// <summary>Whether the content is kept inside its scroll view after a reposition.</summary>
	public bool keepWithinPanel = false;

	public OnReposition onReposition;

	protected bool mReposition = false;
	protected bool mInitDone = false;

	/// <summary>Setting this asks for a reposition on the next Update.</summary>
	public bool repositionNow
	{
		get { return mReposition; }
		set { if (value) { mReposition = true; enabled = true; } }
	}

	protected virtual void Init()
	{
		mInitDone = true;
	}

	protected virtual void Start()
	{
		if (!mInitDone) Init();
		Reposition();
	}

	protected virtual void Update()
	{
		if (mReposition) Reposition();
	}

	/// <summary>The children to lay out, in layout order.</summary>
	public List<Transform> GetChildList()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; i++)
		{
			Transform t = myTrans.GetChild(i);
			if (!hideInactive || (t != null && t.gameObject.activeSelf)) list.Add(t);
		}
		if (sorting != Sorting.None && arrangement != Arrangement.CellSnap)
		{
			if (sorting == Sorting.Alphabetic) SortStable(list, (a, b) => string.CompareOrdinal(a.name, b.name));
			else if (sorting == Sorting.Horizontal) SortStable(list, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
			else if (sorting == Sorting.Vertical) SortStable(list, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
			Sort(list);
		}
		return list;
	}

	private static void SortStable(List<Transform> list, System.Comparison<Transform> cmp)
	{
		List<Transform> copy = new List<Transform>(list);
		list.Sort((a, b) =>
		{
			int c = cmp(a, b);
			return c != 0 ? c : copy.IndexOf(a).CompareTo(copy.IndexOf(b));
		});
	}

	/// <summary>The child at the given place in the layout order, or null.</summary>
	public Transform GetChild(int index)
	{
		List<Transform> list = GetChildList();
		return index >= 0 && index < list.Count ? list[index] : null;
	}

	/// <summary>The place of the child in the layout order, or -1.</summary>
	public int GetIndex(Transform trans)
	{
		return GetChildList().IndexOf(trans);
	}

	/// <summary>Puts trans under the grid (last) and lays the children out again.</summary>
	public void AddChild(Transform trans)
	{
		if (trans == null) return;
		trans.parent = transform;
		ResetPosition(GetChildList());
	}

	/// <summary>Custom ordering for subclasses; the list arrives sorted by the chosen sorting.</summary>
	protected virtual void Sort(List<Transform> list)
	{
	}

	/// <summary>Lays the children out now and calls onReposition.</summary>
	public virtual void Reposition()
	{
		if (!mInitDone) Init();
		mReposition = false;
		ResetPosition(GetChildList());
		if (keepWithinPanel) ConstrainWithinPanel();
		if (onReposition != null) onReposition();
	}

	/// <summary>Keeps the content within its scroll view's clip area.</summary>
	public void ConstrainWithinPanel()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv != null) sv.RestrictWithinBounds(true);
	}

	/// <summary>Puts each listed child in its cell, then shifts them all so the grid's pivot is at its origin.</summary>
	protected virtual void ResetPosition(List<Transform> list)
	{
		mReposition = false;
		int x = 0;
		int y = 0;
		int maxX = 0;
		int maxY = 0;
		for (int i = 0; i < list.Count; i++)
		{
			Transform t = list[i];
			Vector3 pos = t.localPosition;
			float depth = pos.z;
			if (arrangement == Arrangement.CellSnap)
			{
				if (cellWidth > 0f) pos.x = Mathf.Round(pos.x / cellWidth) * cellWidth;
				if (cellHeight > 0f) pos.y = Mathf.Round(pos.y / cellHeight) * cellHeight;
			}
			else if (arrangement == Arrangement.Horizontal)
			{
				pos = new Vector3(cellWidth * x, -cellHeight * y, depth);
			}
			else
			{
				pos = new Vector3(cellWidth * y, -cellHeight * x, depth);
			}
			Place(t, pos);
			maxX = Mathf.Max(maxX, x);
			maxY = Mathf.Max(maxY, Mathf.Abs(y));
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				y += direction == Direction.Down ? 1 : -1;
			}
		}

		if (pivot != UIWidget.Pivot.TopLeft && arrangement != Arrangement.CellSnap)
		{
			Vector2 po = NGUIMath.GetPivotOffset(pivot);
			float fx;
			float fy;
			if (arrangement == Arrangement.Horizontal)
			{
				fx = Mathf.Lerp(0f, maxX * cellWidth, po.x);
				fy = Mathf.Lerp(-maxY * cellHeight, 0f, po.y);
			}
			else
			{
				fx = Mathf.Lerp(0f, maxY * cellWidth, po.x);
				fy = Mathf.Lerp(-maxX * cellHeight, 0f, po.y);
			}
			for (int i = 0; i < list.Count; i++)
			{
				Transform t = list[i];
				SpringPosition sp = t.GetComponent<SpringPosition>();
				if (sp != null && sp.enabled)
				{
					sp.target.x -= fx;
					sp.target.y -= fy;
				}
				else
				{
					Vector3 pos = t.localPosition;
					pos.x -= fx;
					pos.y -= fy;
					t.localPosition = pos;
				}
			}
		}
	}

	private void Place(Transform t, Vector3 pos)
	{
		if (animateSmoothly && Application.isPlaying)
		{
			SpringPosition sp = SpringPosition.Begin(t.gameObject, pos, 15f);
			sp.updateScrollView = true;
			sp.ignoreTimeScale = true;
		}
		else
		{
			t.localPosition = pos;
		}
	}
}
