/*
 * Holds the rank labels, rank sprite, grid and prefab for one arena reward row.
 */
using UnityEngine;


public class ArenaRewardItemInfo : MonoBehaviour {

    public UILabel Rank;
    public UILabel RankTitle;
    public UISprite Rank1Sprite;
    public UIGrid Grid;

    public Transform RewardParentPrefab;
}
