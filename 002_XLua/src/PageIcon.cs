using UnityEngine;
/// <summary>
/// 功能描述：翻页图标
/// 
/// </summary>
public class PageIcon : MonoBehaviour
{

	/// <summary>
	/// Page icon that forwards its click, with its own label, to the Page that created it.
	/// </summary>
	public UILabel index;
	PageClick _pClick;
	public void PageClick ()
	{
		// Throws if SetPageClick was never called.
		_pClick.OnPageClick (index);
	}
	/// <summary>
	/// 设置此图标的Page对象
	/// </summary>
	/// <param name="click">Click.</param>
	public void SetPageClick (PageClick click)
	{
		_pClick = click;
	}

}
