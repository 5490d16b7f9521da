/*
 * Holds the time and description labels of one arena battle record entry.
 */
using UnityEngine;
using AllaNor;

public class ArenaWarItemInfo : MonoBehaviour {

    public UILabel Time;
    public UILabel Desc;
}
