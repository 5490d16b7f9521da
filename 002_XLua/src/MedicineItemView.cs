using UnityEngine;
using InterMsg;

/// <summary>
/// One entry of the medicine picker in LittleChatPanelData: shows a medicine's icon and how many
/// the bag holds, in the same way as the panel's quick-use slot.
/// </summary>
public class MedicineItemView : MonoBehaviour
{
    public UITexture icon_tex;
    public UILabel num_lbl;

    [HideInInspector]
    public int typeId;

    public void InitItem(int type_id)
    {
        typeId = type_id;

        UITextureParam param = new UITextureParam(icon_tex.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + typeId;
        param.texture = icon_tex;
        UITextureManager.Instance.LoadTexture(param, true);

        // Capped at 9999 for display, like the quick-use slot.
        int num = InterItemDef.GetItemNumInBag(typeId);
        if (num > 9999)
        {
            num = 9999;
        }
        num_lbl.text = num.ToString();
    }
}
