/*
 * Card for one wedding type from a wedding_bookDB record. SetData clears the card and then loads
 * the title reward texture, two reward items, the background texture and the booking cost.
 * Clicking book_go opens the booking panel and passes it this same record.
 */
using UnityEngine;
using AllaNor;

public class MarryWeddingItemDataView : MonoBehaviour
{
    public UITexture bg_tex;
    public GameObject book_go;
    public GameObject wedding1_go;
    public Transform reward1_tf;
    public Transform reward2_tf;
    public UITexture titleReward_tex;
    public UISprite moneyIcon_spr;
    public UILabel moneyNum_lbl;

    /// <summary>
    /// Bottom and effect colour pair for each of three types, with channels written as 0–255 values
    /// divided by 255.
    /// </summary>
    static Color type1BottomColor = new Color(110f/255f, 175f/255f, 247f/255f);
    static Color type1EffectColor = new Color(78f/255f, 149f/255f, 214f/255f);
    static Color type2BottomColor = new Color(198f/255f, 117f/255f, 181f/255f);
    static Color type2EffectColor = new Color(175f/255f, 33f/255f, 145f/255f);
    static Color type3BottomColor = new Color(239f/255f, 209f/255f, 103f/255f);
    static Color type3EffectColor = new Color(176f/255f, 101f/255f, 12f/255f);

    /// <summary>
    /// Set by SetData and passed on by BookClick; it is null after SetData receives null.
    /// </summary>
    private wedding_bookDB weddingDB;

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
        this.Reset();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    private void Reset()
    {
        // Clears the cost display so a card filled again shows no old cost if SetData returns
        // early.
        moneyIcon_spr.spriteName = "null";
        moneyNum_lbl.text = "";
        // When Global.IsVietnam() is true, the title reward texture moves to a fixed local
        // position.
        if(Global.IsVietnam())
        {
            titleReward_tex.transform.localPosition = new Vector3(125f,28f,0f);
        }
    }

    private void AddUIListeners()
    {
        // Assigned with =, so it replaces any other onClick handler on book_go.
        UIEventListener.Get(book_go).onClick = BookClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void SetData(wedding_bookDB weddingDB)
    {
        // Only the cost is cleared here; textures and reward items from an earlier call remain.
        this.Reset();
        this.weddingDB = weddingDB;
        // A null record is logged, and the method returns with weddingDB left null.
        if(weddingDB == null)
        {
            LoggerHelper.Debug("MarryWeddingItemData.SetData，weddingDB为空");
            return;
        }
        this.ShowNameData();
        this.ShowTitleRewardData(weddingDB._titleID);
        this.ShowRewardsData();
        this.SetBGStatus();
        // The key of _book_wedding_need picks the currency sprite, and its value is the amount,
        // shortened by StringHelper.GetShortNum.
        moneyIcon_spr.spriteName = Global.GetMoneyTypeSpriteName(weddingDB._book_wedding_need._key);
        moneyNum_lbl.text = StringHelper.GetShortNum(weddingDB._book_wedding_need._value);
    }

    /// <summary>
    /// 图片
    /// </summary>
    private void ShowTitleData()
    {
        int type = weddingDB._id;
        switch(type)
        {
            case (int)enWeddingType.enWeddingT1:
                break;
            case (int)enWeddingType.enWeddingT2:
                break;
            case (int)enWeddingType.enWeddingT3:
                break;
        }
    }

    /// <summary>
    /// 图片
    /// </summary>
    private void ShowNameData()
    {
        int type = weddingDB._id;
        switch(type)
        {
            case (int)enWeddingType.enWeddingT1:
                break;
            case (int)enWeddingType.enWeddingT2:
                break;
            case (int)enWeddingType.enWeddingT3:
                break;
        }
    }

    private void ShowTitleRewardData(int titleID)
    {
        // If the title id is missing, it is logged and the texture is left unchanged.
        titleDB titleDB = JsonDB.Get_titleDB(titleID);
        if(titleDB == null)
        {
            LoggerHelper.Debug("MarryWeddingItemData.ShowTitleData，称号表key找不到，titleID:" + titleID);
            return;
        }
        UITextureParam uiParam = new UITextureParam(titleReward_tex.gameObject);
        // The path is the title texture folder followed by the title's _t_id.
        uiParam.texturePath = AssetsManager.data_TitleTexturePath + titleDB._t_id;
        uiParam.texture = titleReward_tex;
        uiParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(uiParam);
    }


    /// <summary>
    /// 显示奖励
    /// </summary>
    private void ShowRewardsData()
    {
        // Indexes 0 and 1 are read, so _client_wedding_award must hold at least two entries; the
        // first goes under reward1_tf and the second under reward2_tf.
        DBVector2 award1 = weddingDB._client_wedding_award[0];
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = this.reward1_tf;
        itemParam.mTypeID = award1._key;
        itemParam.mZipNum = award1._value;
        UIMsgReceive.instance.CreatPubItem(itemParam);

        DBVector2 award2 = weddingDB._client_wedding_award[1];
        UtilItemParam itemParam2 = new UtilItemParam();
        itemParam2.mParent = this.reward2_tf;
        itemParam2.mTypeID = award2._key;
        itemParam2.mZipNum = award2._value;
        UIMsgReceive.instance.CreatPubItem(itemParam2);
    }

    /// <summary>
    /// 设置背景
    /// </summary>
    private void SetBGStatus()
    {
        // The name joins "img_jh_hld" with weddingDB._id, so each wedding type loads its own
        // background.
        SetBgTex(StringHelper.BuildString("img_jh_hld",weddingDB._id));
    }

    /// <summary>
    /// 加载背景图
    /// </summary>
    /// <param name="name"></param>
    private void SetBgTex(string name)
    {
        // The current background is cleared before the new load is requested.
        UITextureManager.Instance.ClearTexture(bg_tex);
        UITextureParam uiTextureParam = new UITextureParam(bg_tex.gameObject);
        uiTextureParam.texturePath = AssetsManager.data_CommonTexPath + name;
        uiTextureParam.texture = bg_tex;
        UITextureManager.Instance.LoadTexture(uiTextureParam);
    }

    /// <summary>
    /// 打开预约面板
    /// </summary>
    /// <param name="go"></param>
    public void BookClick(GameObject go)
    {
        // Opens the panel under the same key that MarryWeddingBookPanelDataView.Close uses, and
        // passes it this card's record.
        UIManager.GetInstance().Open("marryweddingbookpanel", weddingDB, 0, null, null, false, UIManager.UILayerType.Default);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
