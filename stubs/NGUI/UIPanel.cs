// Stand-in for NGUI's UIPanel: holds depth, alpha, clipping region and offset, and render queue settings for
// real; raises its render-queue refresh and clip-move callbacks when those change. Draws nothing.
using System;
using UnityEngine;

public class UIPanel : UIRect
{
	public enum RenderQueue
	{
		Automatic,
		StartAt,
		Explicit,
	}

	public delegate void OnClippingMoved(UIPanel panel);

	/// <summary>Called whenever the clip offset moves (scrolling).</summary>
	public OnClippingMoved onClipMove;

	/// <summary>Raised when the panel's render order changes (depth, render queue or sorting order).</summary>
	public event Action RefreshRenderQueueAc;

	protected float mAlpha = 1f;
	protected int mDepth = 0;
	protected int mSortingOrder = 0;
	protected RenderQueue mRenderQueue = RenderQueue.Automatic;
	protected int mStartingRenderQueue = 3000;
	protected UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	protected Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	protected Vector2 mClipSoftness = new Vector2(4f, 4f);
	protected Vector2 mClipOffset = Vector2.zero;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public int depth
	{
		get { return mDepth; }
		set { if (mDepth != value) { mDepth = value; RaiseRefresh(); } }
	}

	public int sortingOrder
	{
		get { return mSortingOrder; }
		set { if (mSortingOrder != value) { mSortingOrder = value; RaiseRefresh(); } }
	}

	public RenderQueue renderQueue
	{
		get { return mRenderQueue; }
		set { if (mRenderQueue != value) { mRenderQueue = value; RaiseRefresh(); } }
	}

	public int startingRenderQueue
	{
		get { return mStartingRenderQueue; }
		set { if (mStartingRenderQueue != value) { mStartingRenderQueue = value; RaiseRefresh(); } }
	}

	public UIDrawCall.Clipping clipping
	{
		get { return mClipping; }
		set { mClipping = value; }
	}

	/// <summary>The clipping rectangle: x, y are its centre, z, w its width and height.</summary>
	public Vector4 baseClipRegion
	{
		get { return mClipRange; }
		set { mClipRange = value; }
	}

	public Vector2 clipSoftness
	{
		get { return mClipSoftness; }
		set { mClipSoftness = value; }
	}

	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset == value) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	/// <summary>The clipping rectangle moved by the clip offset; without clipping, the whole screen.</summary>
	public Vector4 finalClipRegion
	{
		get
		{
			if (mClipping == UIDrawCall.Clipping.None)
			{
				Vector2 size = GetViewSize();
				return new Vector4(0f, 0f, size.x, size.y);
			}
			return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
		}
	}

	/// <summary>The corners of the final clipping rectangle in world space: bottom-left, top-left, top-right, bottom-right.</summary>
	public Vector3[] worldCorners
	{
		get
		{
			Vector4 cr = finalClipRegion;
			float x0 = cr.x - 0.5f * cr.z;
			float y0 = cr.y - 0.5f * cr.w;
			float x1 = x0 + cr.z;
			float y1 = y0 + cr.w;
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

	/// <summary>The visible size: the clipping rectangle's size, or the screen's when not clipping.</summary>
	public Vector2 GetViewSize()
	{
		if (mClipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
		return new Vector2(Screen.width, Screen.height);
	}

	/// <summary>Sets the clipping rectangle from its bottom-left corner and size.</summary>
	public void SetRect(float x, float y, float width, float height)
	{
		mClipRange = new Vector4(x + 0.5f * width, y + 0.5f * height, width, height);
	}

	/// <summary>How far the given bounds must move to lie inside the clipping rectangle (softness included).</summary>
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector4 cr = finalClipRegion;
		float ox = cr.z * 0.5f;
		float oy = cr.w * 0.5f;
		Vector2 minRect = new Vector2(min.x, min.y);
		Vector2 maxRect = new Vector2(max.x, max.y);
		Vector2 minArea = new Vector2(cr.x - ox, cr.y - oy);
		Vector2 maxArea = new Vector2(cr.x + ox, cr.y + oy);
		if (mClipping == UIDrawCall.Clipping.SoftClip)
		{
			minArea.x += mClipSoftness.x;
			minArea.y += mClipSoftness.y;
			maxArea.x -= mClipSoftness.x;
			maxArea.y -= mClipSoftness.y;
		}
		Vector2 offset = NGUIMath.ConstrainRect(minRect, maxRect, minArea, maxArea);
		return new Vector3(offset.x, offset.y, 0f);
	}

	private void RaiseRefresh()
	{
		Action a = RefreshRenderQueueAc;
		if (a != null) a();
	}
}
