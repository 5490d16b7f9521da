// Stand-in for NGUI's UITable: lays its children out in rows and columns sized by their widgets' bounds, for
// real, in child order (or sorted), skipping inactive ones when hideInactive is set.
using System.Collections.Generic;
using UnityEngine;

public class UITable : UIWidgetContainer
{
	public delegate void OnReposition();

	public enum Direction
	{
		Down,
		Up,
	}

	public enum Sorting
	{
		None,
		Alphabetic,
		Horizontal,
		Vertical,
		Custom,
	}

	/// <summary>Columns per row; 0 puts every child on one row.</summary>
	public int columns = 0;
	public Direction direction = Direction.Down;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;

	/// <summary>Where each child sits inside its cell.</summary>
	public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;

	public bool hideInactive = true;
	public bool keepWithinPanel = false;
	public Vector2 padding = Vector2.zero;

	public OnReposition onReposition;

	protected bool mReposition = false;
	protected bool mInitDone = false;

	/// <summary>Setting this asks for a reposition on the next Update.</summary>
	public bool repositionNow
	{
		get { return mReposition; }
		set { if (value) { mReposition = true; enabled = true; } }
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
		if (sorting == Sorting.Alphabetic)
		{
			List<Transform> copy = new List<Transform>(list);
			list.Sort((a, b) =>
			{
				int c = string.CompareOrdinal(a.name, b.name);
				return c != 0 ? c : copy.IndexOf(a).CompareTo(copy.IndexOf(b));
			});
		}
		if (sorting != Sorting.None) Sort(list);
		return list;
	}

	/// <summary>Custom ordering for subclasses.</summary>
	protected virtual void Sort(List<Transform> list)
	{
	}

	protected virtual void Start()
	{
		mInitDone = true;
		Reposition();
	}

	protected virtual void Update()
	{
		if (mReposition) Reposition();
	}

	/// <summary>Lays the children out now and calls onReposition.</summary>
	public virtual void Reposition()
	{
		mInitDone = true;
		mReposition = false;
		List<Transform> list = GetChildList();
		if (list.Count > 0) LayOutCells(list);
		if (keepWithinPanel)
		{
			UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
			if (sv != null) sv.RestrictWithinBounds(true);
		}
		if (onReposition != null) onReposition();
	}

	/// <summary>Each column is as wide as its widest child and each row as tall as its tallest, plus padding.</summary>
	private void LayOutCells(List<Transform> children)
	{
		int cols = columns > 0 ? columns : children.Count;
		int rows = (children.Count + cols - 1) / cols;
		Bounds[] bounds = new Bounds[children.Count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < children.Count; i++)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(children[i], !hideInactive);
			Vector3 scale = children[i].localScale;
			b.min = Vector3.Scale(b.min, scale);
			b.max = Vector3.Scale(b.max, scale);
			bounds[i] = b;
			int c = i % cols;
			int r = i / cols;
			colWidth[c] = Mathf.Max(colWidth[c], b.size.x);
			rowHeight[r] = Mathf.Max(rowHeight[r], b.size.y);
		}
		Vector2 po = NGUIMath.GetPivotOffset(cellAlignment);
		float yOffset = 0f;
		for (int r = 0; r < rows; r++)
		{
			float xOffset = 0f;
			for (int c = 0; c < cols; c++)
			{
				int i = r * cols + c;
				if (i >= children.Count) break;
				Bounds b = bounds[i];
				Transform t = children[i];
				Vector3 pos = t.localPosition;
				// The child's left edge goes to the cell's left (plus padding), moved by the alignment's share of the spare width.
				pos.x = xOffset + padding.x - b.min.x + (colWidth[c] - b.size.x) * po.x;
				float spareY = (rowHeight[r] - b.size.y) * (1f - po.y);
				if (direction == Direction.Down) pos.y = -yOffset - padding.y - b.max.y - spareY;
				else pos.y = yOffset + padding.y - b.min.y + spareY;
				t.localPosition = pos;
				xOffset += colWidth[c] + padding.x * 2f;
			}
			yOffset += rowHeight[r] + padding.y * 2f;
		}
	}
}
