namespace LogicLibrary
{
    /// <summary>
    /// One monster group of an activity's refresh list, as FBTipCtrlLogic shows it for left tip
    /// type 27: the group matched against the scene name, the seconds until its refresh and the
    /// count shown after the time.
    /// </summary>
    public class HuoDongShiFengInfo
    {
        public string mGroupName;
        public int mRestTime;
        public int mKeShuLiang;
    }
}
