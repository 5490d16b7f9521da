/*
 * A serializable record of _max_rank, _min_rank and _award_item_front, all Int32, plus its
 * Int32-keyed pair.
 */
using System;

[Serializable]
public class question_sunday_awardDB
{
    public Int32 _max_rank;
    public Int32 _min_rank;
    public Int32 _award_item_front;
}

[Serializable]
public class question_sunday_awardDBPair
{
    public Int32 Key;
    public question_sunday_awardDB Value;
}
