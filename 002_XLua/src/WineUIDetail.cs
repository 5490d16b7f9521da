using UnityEngine;

/// <summary>
/// The widgets of one Wine entry, set in the prefab: labels for name, description, experience,
/// owned count and the drink button's caption, the item icon and its quality effect, and the
/// upgrade button's node.
/// </summary>
[System.Serializable]
public class WineUIDetail
{
    public UILabel name;

    public UILabel descript;

    public UILabel exp;

    public UILabel haveNum;

    public UILabel drinkButtonText;

    public UITexture itemIcon;

    public UISprite ItemEffect;

    public GameObject cube;
}
