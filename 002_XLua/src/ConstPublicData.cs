/*
 * Holds three independent types: a container for a page of server entries, a set of fields for a
 * skill tip, and a static cache of Unity coroutine wait objects. WaitForSecondsCache creates each
 * WaitForSeconds once, when the type is first used. Coroutines can then yield a shared instance
 * instead of allocating a new one on every wait. The three types share no state.
 */
using System.Collections.Generic;
using UnityEngine;

public class ServerPageData
{
	public string pageName;
	public int startId;
	public int endId;
	public List<ServerItem> serverList;

	/// <summary>
	/// Only pageName and serverList are set here, so a new page starts with an empty name and an
	/// empty list ready for Add; startId and endId keep their default of 0.
	/// </summary>
	public ServerPageData()
	{
		pageName = "";
		serverList = new List<ServerItem>();
	}
}

public class CommonSkillTipsData
{
	public CommonSkillType skillType;
	public int skillTypeID;
	public int skillLevel;
}

/// <summary>
/// Each field is created once and never reassigned, so every coroutine that yields one of them
/// reuses the same object; adding a new duration means adding another static readonly field.
/// </summary>
public class WaitForSecondsCache
{
    

    /// <summary>
    /// Field names write the seconds with the decimal point dropped: _001 is 0.01 s, _015 is 0.15 s
    /// and _02 is 0.2 s, while _1_5 uses an underscore for the point.
    /// </summary>
    public static readonly WaitForSeconds WaitForSeconds_001 = new WaitForSeconds(0.01f);

    public static readonly WaitForSeconds WaitForSeconds_005 = new WaitForSeconds(0.05f);
    public static readonly WaitForSeconds WaitForSeconds_01 = new WaitForSeconds(0.1f);
    public static readonly WaitForSeconds WaitForSeconds_015 = new WaitForSeconds(0.15f);
    public static readonly WaitForSeconds WaitForSeconds_018 = new WaitForSeconds(0.18f);
    public static readonly WaitForSeconds WaitForSeconds_02 = new WaitForSeconds(0.2f);
    public static readonly WaitForSeconds WaitForSeconds_03 = new WaitForSeconds(0.3f);
    public static readonly WaitForSeconds WaitForSeconds_04 = new WaitForSeconds(0.4f);
    public static readonly WaitForSeconds WaitForSeconds_05 = new WaitForSeconds(0.5f);
    public static readonly WaitForSeconds WaitForSeconds_08 = new WaitForSeconds(0.8f);
    public static readonly WaitForSeconds WaitForSeconds_1 = new WaitForSeconds(1f);
    public static readonly WaitForSeconds WaitForSeconds_1_5 = new WaitForSeconds(1.5f);
    public static readonly WaitForSeconds WaitForSeconds_2 = new WaitForSeconds(2f);
	/// <summary>
	/// The suffix _24 here means 2.4 seconds, not 24; by contrast _10 below is a full 10 seconds,
	/// so read the constructor argument rather than the suffix.
	/// </summary>
	public static readonly WaitForSeconds WaitForSeconds_24= new WaitForSeconds(2.4f);
	public static readonly WaitForSeconds WaitForSeconds_3 = new WaitForSeconds(3f);
    public static readonly WaitForSeconds WaitForSeconds_4 = new WaitForSeconds(4f);
    /// <summary>
    /// The underscore stands for the decimal point, giving 4.1 seconds.
    /// </summary>
    public static readonly WaitForSeconds WaitForSeconds_4_1 = new WaitForSeconds(4.1f);
    public static readonly WaitForSeconds WaitForSeconds_5 = new WaitForSeconds(5f);
    public static readonly WaitForSeconds WaitForSeconds_6 = new WaitForSeconds(6f);
    public static readonly WaitForSeconds WaitForSeconds_7 = new WaitForSeconds(7f);
    public static readonly WaitForSeconds WaitForSeconds_8 = new WaitForSeconds(8f);
    public static readonly WaitForSeconds WaitForSeconds_9 = new WaitForSeconds(9f);
    public static readonly WaitForSeconds WaitForSeconds_10 = new WaitForSeconds(10f);
	public static readonly WaitForSeconds WaitForSeconds_30 = new WaitForSeconds(30f);
	public static readonly WaitForSeconds WaitForSeconds_60 = new WaitForSeconds(60f);
    public static readonly WaitForSeconds WaitForSeconds_180 = new WaitForSeconds(180f);
}
