/// <summary>
/// A layout widget that can lay out its children on request (UITableAdapter, StorylineCustomGrid).
/// </summary>
public interface DataTarget
{
    void CustomReposition();
}
