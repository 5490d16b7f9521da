// Stand-in for NGUI's UIWidget: holds colour, alpha, depth, size and pivot for real; draws nothing.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	protected Color mColor = Color.white;
	protected Pivot mPivot = Pivot.Center;
	protected int mWidth = 100;
	protected int mHeight = 100;
	protected int mDepth = 0;

	public bool autoResizeBoxCollider = false;

	public UIDrawCall drawCall;

	public Color color
	{
		get { return mColor; }
		set { if (mColor != value) { mColor = value; MarkAsChanged(); } }
	}

	public override float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; color = c; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set { mPivot = value; }
	}

	public virtual int width
	{
		get { return mWidth; }
		set { mWidth = Mathf.Max(value, 2); OnSizeChanged(); }
	}

	public virtual int height
	{
		get { return mHeight; }
		set { mHeight = Mathf.Max(value, 2); OnSizeChanged(); }
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	/// <summary>The panel this widget sits under (nearest one up the hierarchy).</summary>
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

	public virtual Material material { get; set; }

	public virtual Texture mainTexture { get { Material m = material; return m != null ? m.mainTexture : null; } set { } }

	/// <summary>The four corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
	public Vector3[] worldCorners
	{
		get
		{
			Vector2 po = NGUIMath.GetPivotOffset(mPivot);
			float x0 = -po.x * mWidth;
			float y0 = -po.y * mHeight;
			float x1 = x0 + mWidth;
			float y1 = y0 + mHeight;
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(new Vector3(x0, y0, 0f)),
				t.TransformPoint(new Vector3(x0, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y0, 0f)),
			};
		}
	}

	public void SetDimensions(int w, int h)
	{
		mWidth = Mathf.Max(w, 2);
		mHeight = Mathf.Max(h, 2);
		OnSizeChanged();
	}

	/// <summary>Places the widget so that its bottom-left corner is at (x, y) with the given size.</summary>
	public virtual void SetRect(float x, float y, float w, float h)
	{
		Vector2 po = NGUIMath.GetPivotOffset(mPivot);
		int fw = Mathf.RoundToInt(w);
		int fh = Mathf.RoundToInt(h);
		Transform t = transform;
		Vector3 pos = t.localPosition;
		pos.x = x + po.x * w;
		pos.y = y + po.y * h;
		t.localPosition = pos;
		SetDimensions(fw, fh);
	}

	public virtual void MakePixelPerfect()
	{
		Transform t = transform;
		Vector3 pos = t.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		t.localPosition = pos;
	}

	public virtual void MarkAsChanged()
	{
	}

	/// <summary>Fits the box collider on this object to the widget's rectangle.</summary>
	public void ResizeCollider()
	{
		NGUITools.UpdateWidgetCollider(gameObject);
	}

	protected virtual void OnSizeChanged()
	{
		if (autoResizeBoxCollider) ResizeCollider();
	}
}
