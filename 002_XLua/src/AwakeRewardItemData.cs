/*
 * Shows a reward as a title texture. Awake resets the cell, which hides the texture and the item
 * parent and clears the description to empty white text. SetInfo looks configId up in the title
 * table. When a record is found, its _t_id picks the texture. When none is found, configId itself
 * is used as the texture number.
 */
using UnityEngine;
using AllaNor;

public class AwakeRewardItemData : MonoBehaviour
{
    public Transform itemParent_tf;

    public UITexture title_tex;

    public UILabel des_lbl;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        Reset();
    }

    public void SetInfo(int configId)
    {
        titleDB db_title = JsonDB.Get_titleDB(configId);
        // Both branches show the texture. Only the found branch hides the item parent again;
        // otherwise it keeps whatever state Reset left.
        if (db_title != null)
        {
            //显示图片
            GameObjectExpand.AFShow(this.title_tex.gameObject);
            //隐藏Item
            GameObjectExpand.AFHide(this.itemParent_tf.gameObject);

            LoadTitleIcon(this.title_tex, db_title._t_id.ToString());
        }
        else
        {
            GameObjectExpand.AFShow(this.title_tex.gameObject);
            // For example, configId 5 with no title record loads data_TitleTexturePath + "5".
            LoadTitleIcon(this.title_tex, configId.ToString());
        }
    }

    /// <summary>
    /// 加载大标题，小标题
    /// </summary>
    private void LoadTitleIcon(UITexture tex, string titleStr)
    {
        if (tex != null && titleStr != "#")
        {
            //texture
            UITextureParam textureParam = new UITextureParam(tex.gameObject);
            textureParam.texturePath = AssetsManager.data_TitleTexturePath + AFUtil.ParseInt(titleStr, 0).ToString();
            textureParam.texture = tex;
            textureParam.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(textureParam, true);
        }
    }

    private void Reset()
    {
        //重置Texture
        UITextureManager.Instance.ClearTexture(this.title_tex);
        //隐藏Item图标
        GameObjectExpand.AFHide(this.itemParent_tf.gameObject);
        //隐藏文字图片
        GameObjectExpand.AFHide(this.title_tex.gameObject);
        //描述默认为空
        this.des_lbl.text = "";
        // Nothing else in this class writes des_lbl, so it keeps this empty white text.
        this.des_lbl.color = ColorFormatHelper.GetColor("white");
    }
}
