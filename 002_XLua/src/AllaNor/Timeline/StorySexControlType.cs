namespace AllaNor.Timeline
{
    /// <summary>
    /// Sex a timeline object is tagged with in the inspector (StorySexControl.mSex). No caller names a
    /// value, so the type has no named members.
    /// </summary>
    public enum StorySexControlType
    {
    }
}
