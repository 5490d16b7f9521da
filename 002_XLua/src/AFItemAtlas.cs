/*
 * Assigns the ItemQuaA1 atlas from Global.AtlasDic to this object's UISprite at start, if present.
 */
using XLua;
using UnityEngine;

public class AFItemAtlas : MonoBehaviour
{
    private void Start()
    {
        UISprite sprite = gameObject.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }

        sprite.atlas = Global.AtlasDic["ItemQuaA1"];
    }
}
