/*
 * Fills one page entry of the experience list. SetData turns a zero-based page index into a
 * ten-level title range and picks a background texture by page group. It then shows a marker for
 * two states and may show a level notice.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;
using XLua;

[Hotfix]
public class JingYanItemData : MonoBehaviour
{
    public GameObject level_go;
    public UILabel level_lbl;
    public UILabel mTitle_lbl;
    public UITexture bg_tex;
    public GameObject mGongGuanIcon_go;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(int page,int nowPass,int state)
    {
        // Page 0 covers 1-10 and page 4 covers 41-50.
        int startpass = page * 10 + 1;
        int overpass = (page + 1) * 10;
        mTitle_lbl.text = StringHelper.BuildString(startpass.ToString(), "-", overpass.ToString(), ExperiencePanelLogic.UNIT_DREAM);
        // Every three pages share a texture and the cycle repeats every nine pages. Page 4 gives
        // 4/3 = 1 and 1 % 3 = 1, which selects img_llmap02; page 10 gives 3 % 3 = 0, which selects
        // img_llmap01.
        int dreamNum = page / 3 % 3;
        string texture;

        if (startpass <= nowPass && nowPass <= overpass)
        {
            texture = null;
            switch (dreamNum)
            {
                case 0:
                    texture = "img_llmap01";
                    break;
                case 1:
                    texture = "img_llmap02";
                    break;
                case 2:
                    texture = "img_llmap03";
                    break;
                default:
                    texture = "img_llmap04";
                    break;
            }
            SetBg(texture);
        }
        else
        {
            texture = null;
            switch (dreamNum)
            {
                case 0:
                    texture = "img_llmap01";
                    break;
                case 1:
                    texture = "img_llmap02";
                    break;
                case 2:
                    texture = "img_llmap03";
                    break;
                default:
                    texture = "img_llmap04";
                    break;
            }
            SetBg(texture);
        }
        
        // Only states 1 and 2 show the marker, and this method never hides it.
        if (state == 1 || state == 2)
        {
            GameObjectExpand.AFShow(mGongGuanIcon_go);
        }

        JingYanItemLogicCreate(page * 2);
    }

    void JingYanItemLogicCreate(int page)
    {
        // Shows the level notice whenever config row 1 exists.
        if (JsonDB.Get_jyfb_configDB(1) != null)
        {
            GameObjectExpand.AFShow(level_go);
            level_lbl.text = Global.GetTip("No_enough_level");
        }
    }

    void SetBg(string BgName)
    {
        // Loads the named texture from the common texture path into bg_tex through the texture
        // manager.
        UITextureParam bgParam = new UITextureParam(bg_tex.gameObject);
        bgParam.texturePath = AssetsManager.data_CommonTexPath + BgName;
        bgParam.texture = bg_tex;
        UITextureManager.Instance.LoadTexture(bgParam);
    }
}
