/*
 * Shows one personal-shop entry. SetInfo looks up the personal_shop_itemDB row by the node's
 * itemIndex and builds or refreshes the item icon for that row's item id. It then sets the name,
 * coloured by the item's quality. When the item definition is missing, only a log line is written
 * and the label is left as it was.
 */
using DataLibrary;
using UnityEngine;
using XLua;
using ObnoRio;

[Hotfix]
public class dragonSoulItemView : MonoBehaviour
{
    [HideInInspector]
    public shopsystem.pShopItemNode Node;

    personal_shop_itemDB DB;
    public Transform item_tf;
    public UILabel lv_lbl;
    public UILabel name_lbl;
    public UISprite icon_spr;
    public GameObject bg_go;

    public void SetInfo(shopsystem.pShopItemNode node)
    {
        this.Node = node;
        // CreateItem and SetName both read DB._item_id, so this lookup has to come before them.
        DB = JsonDB.Get_personal_shop_itemDB(Node.itemIndex);
        CreateItem(DB._item_id);
        SetName();
    }



    void CreateItem(int itemId)
    {
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = item_tf;
        itemParam.mTypeID = itemId;

        itemParam.ShowQualityBg = true;
        itemParam.mZipNum = 1;
        itemParam.freshNum = true;

        // Refreshes the existing child item view in place when there is one. Otherwise a new item
        // view is requested.
        if (item_tf.childCount > 0)
        {
            item_tf.GetChild(0).GetComponent<PubItemView>().Create(itemParam);   //直接调用刷新
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(itemParam);    //走通用UImsg
        }
    }

    void SetName()
    {
        itemdefDB itemBD = JsonDB.Get_itemdefDB(DB._item_id);

        if (itemBD != null)
        {
            // Colours the name with the label colour for the item's quality.
            name_lbl.text = StringHelper.BuildString(EquipUtil.GetEffectLabelColor(itemBD._quality), itemBD._name);
        }
        else
        {
            LoggerHelper.Info("物品表不存在key  " + DB._item_id);
        }
    }



    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }
    void AddListeners()
    {
    }
    void RemoveListeners()
    {
    }
    void Awake()
    {

        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    //点击
    public void BgClick(GameObject go)
    {
    }

    //<!--关闭音效 -->
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
