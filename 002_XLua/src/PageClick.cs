/// <summary>
/// Told by a PageIcon which page icon was clicked (Page implements it); index is the icon's label,
/// which holds the page number.
/// </summary>
public interface PageClick
{
    void OnPageClick(UILabel index);
}
