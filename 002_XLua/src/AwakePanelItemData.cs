/*
 * Shows one cell that holds either a title image or an item icon. Awake calls Reset, which clears
 * the texture and hides both parts. SetInfo then shows exactly one of them. The image is shown
 * only when configId is -999 and isTitle is true. In every other case the item is shown, either by
 * refreshing an existing child view or by asking the global message receiver to create one.
 */
using UnityEngine;
using AllaNor;

public class AwakePanelItemData : MonoBehaviour
{
    public Transform itemParent_tf;

    public UITexture title_tex;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        Reset();
    }

    public void SetInfo(int configId, string titleStr, bool isTitle)
    {
        // If configId is -999 but isTitle is false, control falls through to the item branch and
        // -999 is used as the item type id.
        if (configId == -999)
        {
            if (isTitle)
            {
                //显示图片
                GameObjectExpand.AFShow(this.title_tex.gameObject);
                //隐藏Item
                GameObjectExpand.AFHide(this.itemParent_tf.gameObject);

                LoadTitleIcon(this.title_tex, titleStr);

                return;
            }
        }

        //隐藏图片
        GameObjectExpand.AFHide(this.title_tex.gameObject);
        //显示Item
        GameObjectExpand.AFShow(this.itemParent_tf.gameObject);

        UtilItemParam param = new UtilItemParam();
        param.mParent = this.itemParent_tf;
        param.mTypeID = configId;

        // Only child 0 is refreshed, so repeated SetInfo calls reuse one PubItemView instead of
        // stacking new ones under the parent.
        if (this.itemParent_tf.childCount > 0)
        {
            this.itemParent_tf.GetChild(0).gameObject.GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    /// <summary>
    /// 加载大标题，小标题
    /// </summary>
    private void LoadTitleIcon(UITexture tex, string titleStr)
    {
        // A "#" title skips loading and leaves the texture as Reset cleared it. Otherwise the
        // title is parsed as an int, with 0 passed as the default, and appended to the title path,
        // so "12" loads data_TitleTexturePath + "12".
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
    }
}
