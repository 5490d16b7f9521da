/*
 * Displays one subsystem type tab, with its name and icon taken from config for the given type id.
 * A click dispatches the configured message with this item as the payload, so a listener can read
 * Type and set Select. Select switches between two background sprites and resizes the sprite to
 * pixel-perfect.
 */
using UnityEngine;
using DataLibrary;

public class GodPowerTypeItemView : MonoBehaviour
{
    [SerializeField]
    public UILabel typeName_lbl;
    [SerializeField]
    public UITexture icon_tex;

    [SerializeField]
    public GameObject itemClick_go;

    private int curType;
    private string sendMsgName;

    private UISprite bgSpr;

    public int Type
    {
        get { return curType; }
    }
    public bool Select
    {
        set
        {
            if (value)
            {
                bgSpr.spriteName = "img_boss_bjbzbq2";
            }
            else
            {
                bgSpr.spriteName = "img_boss_bjbzbq1";
            }

            bgSpr.MakePixelPerfect();
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(itemClick_go).onClick = ItemClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();

        // Fetched in Awake, so the Select setter must not be used before Awake has run.
        bgSpr = itemClick_go.GetComponent<UISprite>();
    }

    void OnDestroy()
    {
        RemoveListeners();

    }

    public void SetTypeData(int type, string msgName)
    {
        curType = type;
        sendMsgName = msgName;

        var p = JsonDB.Get_GodPowerSubSystemDB(type);
        if (p != null)
        {
            typeName_lbl.text = p._name;

            // The texture object's name serves as the loaded-icon key, so an icon that is already
            // shown is not loaded again.
            if (!icon_tex.name.Equals(p._typeIcon))
            {
                icon_tex.name = p._typeIcon;

                UITextureParam param = new UITextureParam(icon_tex.gameObject);
                param.texture = icon_tex;
                param.texturePath = string.Concat(AssetsManager.data_CommonTexPath, p._typeIcon);
                param.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(param, true);
            }
        }
    }

    public void ItemClick(GameObject go)
    {
        // An empty or unset message name makes clicks do nothing.
        if (!string.IsNullOrEmpty(sendMsgName))
        {
            AllaNor.MsgDispatch.SendMsg(sendMsgName, this, true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
