/*
 * Drives a purchase dialog. InitializeBuy finds the item named by mname in the client's item table
 * to load its icon, then fills in the unit price and currency sprite and shows the panel. The
 * quantity is kept only as numLabel text: Plus, Minus and OnSliderChange each parse it, clamp it,
 * move the slider to match and pass it to NumChange. The cap is 99, lowered to _buyLimitCount
 * while DisplayMap.mMallState is 2. SureButton_Click sends the talk id and quantity to the NPC and
 * closes the panel.
 */
using UnityEngine;
using AllaNor;
using XLua;
using System.Collections.Generic;

public class BuyPanel : MonoBehaviour {
    public string price;
    public UITexture icon;
    private int _buyLimitCount = 0;

    public int moneyType = 0;

	string mMName; //当前交易物品
	public string mname
	{
		get { return mMName; }
		set { mMName = value; }
	}
	
	int mTalkId;
	public int talkid
	{	
		get { return mTalkId; }
		set { mTalkId = value; }
	}
	
	int mNPCId;
	public int npcid
	{	
		get { return mNPCId; }
		set { mNPCId = value; }
	}

	public void Show()
	{
		GameObjectExpand.AFShow(gameObject);
	}
    public void CancleButton_Click()
    {
        GameObjectExpand.AFHide(gameObject);
    }

    public void SureButton_Click()
    {

        // The request text is the talk id, "||", then the quantity label text as shown, so talk 12
        // with quantity 3 sends "12||3".
        Global.mInterClient.NpcTalk(npcid, talkid.ToString() + "||" + numLabel.text, 0, 0);
        CancleButton_Click();
    }

    #region//买东西

    public void InitializeBuy()
    {
        // InitializeName throws when no item matches, so price, currency and Show are never
        // reached in that case.
        InitializeName();
        InitializePrice();
        InitializeMoneyType();
        Show();
    }
    void InitializeMoneyType()
    {
        // Values 0, 3 and 4 use the jinbi sprite and 1, 2 and 5 the yuanbao sprite; suo is shown
        // for 2 to 5 and hidden for 0 and 1, and any other value changes neither.
        switch (moneyType)
        {
            case 0:
                money.spriteName = "jinbi";
				GameObjectExpand.AFHide(suo.gameObject);
				break;
            case 1:
                money.spriteName = "yuanbao";
                GameObjectExpand.AFHide(suo.gameObject);
                break;
            case 2:
                money.spriteName = "yuanbao";
                GameObjectExpand.AFShow(suo.gameObject);
                break;
            case 3:
                money.spriteName = "jinbi";
                GameObjectExpand.AFShow(suo.gameObject);
                break;
            case 4:
                money.spriteName = "jinbi";
                GameObjectExpand.AFShow(suo.gameObject);
                break;
            case 5:
                money.spriteName = "yuanbao";
                GameObjectExpand.AFShow(suo.gameObject);
                break;
        }
    }
    void InitializePrice()
    {
        priceLabel.text = price + "";
        int num = 0;
        // A non-numeric label leaves num at 0, and NumChange then recomputes the total against the
        // current price.
        int.TryParse(numLabel.text, out num);
        NumChange(num);
    }

    void InitializeName()
    {
        namelabel.text = mname;
        // The table is read while holding a lock on it; the first entry whose database name equals
        // mname supplies the icon id, and the method returns at once.
        lock (InterClient.mItemDesp2)
        {
            Dictionary<int, InterMsg.InterItemDef> dict = InterClient.mItemDesp2;
            foreach (var key in dict.Keys)
            {
                InterMsg.InterItemDef item = dict[key];
                if (item._DB._name == mname)
                {
                    _iconid = item._DB._icon_id.ToString();
                    SetICON(icon, _iconid, 100103);
                    return;
                }

            }
        }
        throw new UnityException("Item Info Not Found " + mname);
    }
    #endregion
    #region //底层图标加载，从商店拷贝过来
    public void SetICON(UITexture texture, string IconID, int loadType)
    {
        string IconPath = AssetsManager.data_GoodIconPath + IconID;
        SetICON(texture, loadType, IconPath);
    }
    public void SetICON(UITexture texture, int loadType, string path)
    {
        UITextureParam mUITextureParam = new UITextureParam(texture.gameObject);
        mUITextureParam.texturePath = path;
        mUITextureParam.texture = texture;
        mUITextureParam.isMakePixelPerfect = true;
        UITextureManager.Instance.LoadTexture(mUITextureParam);
    }
    #endregion


    #region//物品数量变化
    void Plus()
    {
        int num = 0;
        int.TryParse(numLabel.text, out num);
        // In mall state 2 with a limit of 5, maxNum becomes 5, so a count of 5 stays 5 and the
        // slider sits at 1.
        int maxNum = 99;

        if ((DisplayMap.mMallState == 2) && (_buyLimitCount < maxNum))
        {
            maxNum = _buyLimitCount;
        }

        if (num < maxNum)
        {
            num++;
        }
        // A cap of 0 would make the division below divide by zero, so the slider is pinned to 0
        // instead.
        if (maxNum == 0)
        {
            mSlider.value = 0;
        }
        else
        {
            mSlider.value = (float)num / (float)maxNum;
        }
        NumChange(num);
    }

    void Minus()
    {
        int num = 0;
        int.TryParse(numLabel.text, out num);
        int minNum = 1;
        int maxNum = 99;

        if (DisplayMap.mMallState == 2)
        {
            // The floor drops to 0 only when the purchase limit is 0 or less; otherwise a count
            // never goes below 1.
            if(_buyLimitCount <= 0)
            {
                minNum = 0;
            }
            if (_buyLimitCount < maxNum)
            {
                maxNum = _buyLimitCount;
            }
        }

        if (num > minNum)
        {
            num--;
        }
        if (maxNum == 0)
        {
            mSlider.value = 0;
        }
        else
        {
            mSlider.value = (float)num / (float)maxNum;
        }
        NumChange(num);
    }

    public UISlider mSlider;
    public UISprite money;

    public UISprite suo;

    private string _iconid;
    void NumChange(int num)
    {
        numLabel.text = num.ToString();
        int mP = 0;
        int.TryParse(price, out mP);
        // The total is the count times the price parsed as an integer, or 0 if the price is not
        // one: price "30" and count 3 give "90".
        totalLabel.text = (num * mP) + "";
    }

    public void OnSliderChange()
    {
        int maxNum = 99;
        int minNum = 1;

        if (DisplayMap.mMallState == 2)
        {
            if (_buyLimitCount <= 0)
            {
                minNum = 0;
            }
            if (_buyLimitCount < maxNum)
            {
                maxNum = _buyLimitCount;
            }
        }

        // The slider fraction is scaled and truncated, rounding up only when the remainder exceeds
        // 0.9: value 0.5 over a cap of 99 gives 49.5, kept as 49.
        float dally = mSlider.value * maxNum;
        int num = 0;
        num = (int)(mSlider.value * maxNum);
        if ((dally - num) > 0.9f)
        {
            num++;
        }
        if (num < minNum)
        {
            num = minNum;
        }
        else if (num > maxNum)
        {
            num = maxNum;
        }

        if (maxNum == 0)
        {
            mSlider.value = 0;
        }
        else
        {
            // The slider is snapped back to the chosen whole quantity so its position and the
            // label agree.
            mSlider.value = (float)num / (float)maxNum;
        }
        NumChange(num);
    }
    #endregion

    public UILabel totalLabel;
    public UILabel priceLabel;
    public UILabel numLabel;
    public UILabel namelabel;


}
