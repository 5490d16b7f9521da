// Stand-in for NGUI's UIWrapContent: reuses a fixed set of rows in a scroll view. Children sit itemSize apart
// along the scroll direction; when the panel's clip area moves, rows that fall out one side move to the other
// and onInitializeItem is told their new data index.
using System.Collections.Generic;
using UnityEngine;

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	/// <summary>Distance between rows.</summary>
	public int itemSize = 100;

	/// <summary>Data index range; when equal, the range is unlimited.</summary>
	public int minIndex = 0;
	public int maxIndex = 0;

	public bool hideInactive = false;

	public OnInitializeItem onInitializeItem;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected UIScrollView mScroll;
	protected bool mHorizontal = false;
	protected bool mFirstTime = true;
	protected List<Transform> mChildren = new List<Transform>();

	protected virtual void Start()
	{
		SortBasedOnScrollMovement();
		WrapContent();
		if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
		mFirstTime = false;
	}

	protected virtual void OnMove(UIPanel panel)
	{
		WrapContent();
	}

	/// <summary>Finds the scroll view and panel above; returns false when there is none.</summary>
	protected bool CacheScrollView()
	{
		mTrans = transform;
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
		if (mScroll == null) return false;
		mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
		return true;
	}

	/// <summary>Collects the children (active ones only when hideInactive is set) in order and lines them up.</summary>
	public virtual void SortBasedOnScrollMovement()
	{
		if (!CacheScrollView()) return;
		mChildren.Clear();
		for (int i = 0; i < mTrans.childCount; i++)
		{
			Transform t = mTrans.GetChild(i);
			if (!hideInactive || t.gameObject.activeInHierarchy) mChildren.Add(t);
		}
		ResetChildPositions();
	}

	/// <summary>Puts child i at i * itemSize (rightwards, or downwards for a vertical view).</summary>
	protected virtual void ResetChildPositions()
	{
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
			UpdateItem(t, i);
		}
	}

	/// <summary>Moves the rows that left the clip area to the far side, within the data index range.</summary>
	public virtual void WrapContent()
	{
		if (mPanel == null || mChildren.Count == 0) return;
		float extents = itemSize * mChildren.Count * 0.5f;
		Vector3[] corners = mPanel.worldCorners;
		Vector3 a = mTrans.InverseTransformPoint(corners[0]);
		Vector3 b = mTrans.InverseTransformPoint(corners[2]);
		Vector3 center = Vector3.Lerp(a, b, 0.5f);
		bool unlimited = minIndex == maxIndex;
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			Vector3 pos = t.localPosition;
			float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;
			float shift = 0f;
			if (distance < -extents) shift = extents * 2f;
			else if (distance > extents) shift = -extents * 2f;
			if (shift == 0f) continue;
			if (mHorizontal) pos.x += shift;
			else pos.y += shift;
			int realIndex = mHorizontal ? Mathf.RoundToInt(pos.x / itemSize) : Mathf.RoundToInt(-pos.y / itemSize);
			if (unlimited || (minIndex <= realIndex && realIndex <= maxIndex))
			{
				t.localPosition = pos;
				UpdateItem(t, i);
			}
		}
	}

	/// <summary>Tells onInitializeItem which data index the row at this position shows.</summary>
	protected virtual void UpdateItem(Transform item, int index)
	{
		if (onInitializeItem == null) return;
		Vector3 pos = item.localPosition;
		int realIndex = mHorizontal ? Mathf.RoundToInt(pos.x / itemSize) : Mathf.RoundToInt(-pos.y / itemSize);
		onInitializeItem(item.gameObject, index, realIndex);
	}
}
