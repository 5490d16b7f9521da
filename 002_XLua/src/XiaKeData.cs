/*
 * Plain record of one hero: a data node plus integer state, aptitude, id and quality.
 */
using hero;

public class XiaKeData
{
    public HeroDataNode heroDataNode;

    public int activeState;

    public int aptitude;

    public int heroId;

    public int heroQuality;
}
