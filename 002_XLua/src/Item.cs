/*
 * On click, sends the name and price label texts to the target object, then a plain item_click
 * message.
 */
using UnityEngine;
using XLua;

public class Item : MonoBehaviour
{
    public UILabel NAME;
    public UILabel PRICE;
    public GameObject target;

    private void OnClick()
    {
        target.SendMessage("itemname_click", NAME.text);
        target.SendMessage("itemgold_click", PRICE.text);

        target.SendMessage("item_click");
    }
}
