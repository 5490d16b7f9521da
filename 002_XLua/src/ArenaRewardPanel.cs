/*
 * Holds the arena reward list's item prefab, grid, own-reward widget and effect parent.
 */
using UnityEngine;


public class ArenaRewardPanel : MonoBehaviour {

    public GameObject ItemPrefab;
    public UIGrid Grid;
    public UIWidget MyRewardTf;
    public Transform mEffParent;
}
