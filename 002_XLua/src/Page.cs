/*
 * Splits added items into pages of at most GROUP_COUNT, each created from groupPref under
 * pageParents, and keeps a row of numbered icons in scrollIconGrid that matches the pages.
 * AddChild opens a new page when there is none or the current one is full, then places the item on
 * that page's grid. Each NewPage increments _pageCount and adds an icon labelled with the new
 * count, so icons are numbered from 1. Clicking an icon centres the matching page through
 * UICenterOnChild. The beforeCenter callback registered in Start then recolours the icons. Clear
 * resets the counter and icons but does not destroy any pages.
 */
using UnityEngine;

/// <summary>
/// 
/// 功能描述：翻页
/// 
/// </summary>

public class Page : MonoBehaviour, PageClick
{
	public GameObject pageParents;	
	public GameObject groupPref;	
	public GameObject iconPref;	
	public UIGrid scrollIconGrid;	
	public const int GROUP_COUNT = 5;	//每页有几个控件
	/// <summary>
	/// Grid of the most recently created page; null before the first NewPage and after Clear.
	/// </summary>
	UIGrid _currentPageGrid;	
	/// <summary>
	/// Number of pages created since the last Clear, which is also the label on the newest icon.
	/// </summary>
	int _pageCount;	

	void Start ()
	{
		registBeforeCenter ();
	}
	/// <summary>
	/// 设置页数的长度，因为不经常使用，所以系统没有去实现嵌套
	/// 
	/// </summary>
	/// 
	public void SetPageLen (int len)
	{
	}
	/// <summary>
	/// 用于点击按钮切换
	/// 
	/// </summary>
	/// <param name="label">Label.</param>
	public void OnPageClick (UILabel label)
	{
		int clickpage = 0;

		// Icon labels are 1-based page numbers, and any text that isn't an integer is ignored.
		if (int.TryParse (label.text, out clickpage)) {
			// For example, label "3" selects the third child of pageParents.
			var pageToClick = GetPageByIndex (clickpage);


			UICenterOnChild cent = pageParents.GetComponent<UICenterOnChild> ();
			// A label of "0", or a number above the page count, matches no page, so nothing is
			// centred.
			if (pageToClick != null) {
				cent.CenterOn (pageToClick.transform);
			}
		}

	}
	/// <summary>
	/// 往页章添加一组内容
	/// </summary>
	/// <param name="go">Go.</param>
	public void AddChild (GameObject go)
	{
		// This has to run before parenting: if the current grid already holds five items, a sixth
		// one triggers NewPage and goes onto the fresh page.
		GroupChildrenOutBound ();
		go.transform.parent = _currentPageGrid.transform;
		go.transform.localScale = Vector3.one;
		_currentPageGrid.GetComponent<UIGrid> ().Reposition ();
	}
	/// <summary>
	/// 改变右下角当前页的组件状态图
	/// </summary>
	public void ChangePageIcon ()
	{
		var center = pageParents.GetComponent<UICenterOnChild> ().centeredObject;
		
		// If the centred object is not a direct child of pageParents, this returns -1, and
		// ShowScrollIcon treats -1 as the first page.
		var centerIndex = GetIndexOfPage (center);
		ShowScrollIcon (centerIndex, _pageCount);

	}

	int GetIndexOfPage (GameObject centered)
	{
		int index = 0;

		// Counts from 0, whereas GetPageByIndex counts from 1.
		foreach (Transform page in pageParents.transform) {
			if (page.gameObject == centered) {
				return index;
			}
			index++;
		}

		return -1;
	}

	public void registBeforeCenter ()
	{
		// This uses +=, so calling it a second time would attach ChangePageIcon twice.
		pageParents.GetComponent<UICenterOnChild> ().beforeCenter += ChangePageIcon;
	}

	GameObject GetPageByIndex (int clickpage)
	{
		int index = 1;

		foreach (Transform page in pageParents.transform) {
			if (index == clickpage) {
				return page.gameObject;
			}
			index++;
		}
		return null;
	}
	/// <summary>
	/// 根据第几页为当前页
	/// </summary>
	/// <param name="page">Page.</param>
	/// <param name="_pageCount">页码</param>
	void ShowScrollIcon (int page, int _pageCount)
	{
        int currentIndex = 0;
		if (page == -1)
		{
			page = 0;
		}
		// The icon at the same position as page gets "quan_l" and every other icon gets "quan_a".
		// The child-count check looks at the newest page's grid, so while that page is still empty
		// no icon is highlighted.
		foreach (Transform sicon in scrollIconGrid.transform)
		{
			//控件所在的页码，和当前页pag一样且有组件数量大于0（用于区分新建立的空白页），改变右下方的分页图标状态  
			if (currentIndex == page && _currentPageGrid.transform.childCount > 0)
			{
				sicon.GetComponent<UISprite>().spriteName = "quan_l";
			}
			else
			{
				sicon.GetComponent<UISprite>().spriteName = "quan_a";
			}
			currentIndex ++;
		}
	}
	/// <summary>
	/// 页面组件超出边界询问
	/// </summary>
	public void GroupChildrenOutBound ()
	{
		// A new page is made when there is no current grid or it already holds GROUP_COUNT (5)
		// children.
		if (_currentPageGrid == null || _currentPageGrid.transform.childCount >= GROUP_COUNT) {
			NewPage ();
		}
	}
	/// <summary>
	/// 清除全部数据及与页面挂钩的数据
	/// </summary>
	public void Clear ()
	{
		_pageCount = 0;
		ClearIcon ();
		_currentPageGrid = null;
	}

	void ClearIcon ()
	{
		NGUITools.DestroyChildren (scrollIconGrid.transform);
		// Detaching right away means the icons no longer count as children of the grid, even if
		// their destruction is deferred, so icons added afterwards are laid out and numbered on
		// their own.
		scrollIconGrid.transform.DetachChildren ();
	}
	/// <summary>
	/// 新建一个翻页
	/// </summary>
	public void NewPage ()
	{
		var newPage = Instantiate (groupPref, Vector3.one, Quaternion.identity);
		// The new page becomes the current grid before it is parented, so the next AddChild fills
		// it.
		_currentPageGrid = newPage.GetComponent<GroupPage> ().GetGrid ().GetComponent<UIGrid> ();
		newPage.transform.parent = pageParents.transform;
		newPage.transform.localScale = Vector3.one;
		pageParents.GetComponent<UIGrid> ().Reposition ();
		// The counter goes up before AddIcon, so the third page gets an icon labelled "3".
		_pageCount++;
		AddIcon ();
	}
	/// <summary>
	/// 翻页区的图标
	/// </summary>
	void AddIcon ()
	{
		var newIcon = Instantiate (iconPref, Vector3.one, Quaternion.identity);
		newIcon.transform.parent = scrollIconGrid.transform;
		newIcon.transform.localScale = Vector3.one;
		var icon = newIcon.GetComponent<PageIcon> ();
		// This routes the icon's click back to OnPageClick.
		icon.SetPageClick (this);
		icon.index.text = _pageCount.ToString ();
		scrollIconGrid.GetComponent<UIGrid> ().Reposition ();
	}
	
}
