/*
 * Every frame, pins the sibling UIScrollBar's barSize to mScrollSize while mLockingSize is true,
 * and sets Karl_IsChange either way.
 */
using UnityEngine;

public class LockScroll : MonoBehaviour
{
	private void Start()
	{
		this.Scroll = base.GetComponent<UIScrollBar>();
	}

	private void Update()
	{
		if (this.mLockingSize)
		{
			this.Scroll.barSize = this.mScrollSize;
		}
		this.Scroll.Karl_IsChange = true;
	}

	private UIScrollBar Scroll;

	public float mScrollSize = 0.2f;

	public bool mLockingSize = true;
}
