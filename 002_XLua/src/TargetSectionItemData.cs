/*
 * Binds one achievement section entry (icon, name, red dot, tick and progress bar) from an
 * achievement_attrDB row, and sends itself through the message dispatcher when clicked.
 */
using UnityEngine;

public class TargetSectionItemData : MonoBehaviour
{
    public UISprite sprite_bg;
    public UISprite sprite_RedPoint;
    public UILabel label_sectionName;
    public UISprite sprite_gou;
    public UILabel rate_lbl;
    public UISprite progress_spr;
    public Color BtnSelectColor;
    public Color BtnUnSelectColor;
    public UITexture tex;

    private int mitemNum;

    public achievement_attrDB mDb;
    public void Init(achievement_attrDB db)
    {
        mDb = db;

		UITextureParam texParam = new UITextureParam(tex.gameObject);
		// The icon path is the goods icon folder plus the row's _h_icon.
		texParam.texturePath = AssetsManager.data_GoodIconPath + db._h_icon;
		texParam.texture = tex;
		UITextureManager.Instance.LoadTexture(texParam, true);

        SetName();
    }

    public void SetName()
    {
        label_sectionName.text = mDb._name;
    }

    public void SetRedPoint(bool isShow)
    {
        sprite_RedPoint.gameObject.SetActive(isShow);
    }


    public void SetTickOffState(bool activateState)
    {
        sprite_gou.gameObject.SetActive(activateState);
    }

    public int SetCompleteness(int exp, int itemNum = -1)
    {
        // Passing -1 as itemNum keeps the stored total, so later calls can pass exp alone. For
        // example, (3, 10) shows 3/10 and fills 0.3, then (5) shows 5/10. The total in use is
        // returned.
        mitemNum = itemNum != -1 ? itemNum : mitemNum;

        rate_lbl.text = StringHelper.BuildString("进度 ", exp,"/[927A71]", mitemNum);
        progress_spr.fillAmount = (float)exp / (float)mitemNum;
        return mitemNum;
    }

    public void ClickSection()
    {
        // Listeners receive this instance as the message payload.
        AllaNor.MsgDispatch.SendMsg("TargetSectionItemData_ClickSection", this, true);
    }

    //按钮点击音效
    public void ButtonSound()
    {
        Global.CloseButtonSound();
    }
}
