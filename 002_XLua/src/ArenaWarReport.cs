/*
 * Holds the arena battle report list's item prefab, grid and close sprite.
 */
using UnityEngine;
using AllaNor;

public class ArenaWarReport : MonoBehaviour {

    public GameObject ItemPrefab;
    public UIGrid Grid;
    public UISprite CloseClick;
}
