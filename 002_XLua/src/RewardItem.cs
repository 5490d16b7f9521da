/*
 * Displays one reward icon with its name, count label, quality border atlas and optional quality
 * effect, and opens an item tip when clicked. Data comes in through either AutoSetData overload,
 * which asks EquipUtil.GetDesp for the item definition and continues in a callback that feeds
 * SetData. SetData stores name, type id and path, loads the artwork through UITextureManager with
 * the loading spinner shown until LoadTextureDone, formats the count, and looks up the quality to
 * decide on the effect sprite. setEmpty and ClearData prepare the slot for reuse: one hides count
 * and spinner and blocks tips until the next SetData, the other releases the texture.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using AllaNor;

//奖励显示的Icon
public class RewardItem : MonoBehaviour {

    public UITexture Img;
    public UILabel NumLab;

    public UISprite mEffectSP;

    /// <summary>
    /// 物品边框颜色图标
    /// </summary>
    public List<UISprite> mItemSprite = new List<UISprite>();

    /// <summary>
    /// 加载进度条显示
    /// </summary>
    public GameObject mLoading;
    /// <summary>
    /// mName, mTypeID and mUrl are written only by SetData; mUrl keeps the previous path so SetData
    /// can tell whether the artwork must be reloaded.
    /// </summary>
    [HideInInspector]
    public string mName="";
    [HideInInspector]
    public int mTypeID = 0;
    [HideInInspector]
    public string mUrl = "";

    /// <summary>
    /// Set by setEmpty and cleared by the next SetData, which shows NumLab again; while it is true,
    /// clicks open no tips.
    /// </summary>
    private bool isEmpty;

    private UIMsgReceive uiMsgReceive;

    private void Start () {
        if(uiMsgReceive == null){
            uiMsgReceive = Global.mUIReceive.GetComponent<UIMsgReceive>();
        }

        // Null entries in the border list are skipped.
        foreach (UISprite us in mItemSprite)
        {
            if(us!=null)
            us.atlas = Global.AtlasDic["ItemQuaA1"];
        }
    }

    private void OnDestroy()
    {


    }
    public void OnClick()
    {
        ShowItemTips();
    }
    /// <summary>
    /// 清除数据,防止回收时，贴图没有正常回收
    /// </summary>
    public void ClearData()
    {
        if (Img != null)
        {
            UITextureManager.Instance.ClearTexture(Img);
        }

    }

    public void setEmpty(){
        isEmpty = true;
        if(mLoading!= null)
            mLoading.AFHide();
        if(NumLab != null)
            NumLab.gameObject.AFHide();
    }

    public void AutoSetData(int typeID, string numberStr) {
        // The count string travels as the callback's user object and is cast back to string in
        // OnGetDespCallBack, where the icon path is built from the definition's icon id.
        EquipUtil.GetDesp(typeID, OnGetDespCallBack, numberStr);
    }

    public void AutoSetData(string url, string name, string numberStr) {
        // The callback takes a single user object, so the path and count are packed into a param2
        // and unboxed in OnGetDespCallBack2; name is only the lookup key, and the stored name
        // comes from the definition.
        param2 param = new param2();
        param.url = url;
        param.numberStr = numberStr;
        EquipUtil.GetDesp(name, OnGetDespCallBack2, param);
    }

    private struct param2 {
        public string url;
        public string numberStr;
    }

    void OnGetDespCallBack(InterMsg.InterItemDef itemDef, System.Object numberStr) {
        string numStr = (string)numberStr;
        string url = AssetsManager.data_GoodIconPath + itemDef._DB._icon_id.ToString();
        SetData(url, itemDef._DB._name, numStr, itemDef._DB._item_id);
    }

    private void OnGetDespCallBack2(InterMsg.InterItemDef itemDef, System.Object param) {
        param2 param2 = (param2)param;
        SetData(param2.url, itemDef._DB._name, param2.numberStr, itemDef._DB._item_id);
    }

    private void SetData(string url, string name, string num = "1", int typeID = 0) {
        if (isEmpty) {
            isEmpty = false;
            NumLab.gameObject.AFShow();
        }
        // Line breaks and tabs are stripped before the name is stored and before it is used for
        // the quality lookup below.
        name = Regex.Replace(name, "\n", ""); ;
        name = Regex.Replace(name, "\r", ""); ;
        name = Regex.Replace(name, "\t", ""); ;
        mName = name;
        mTypeID = typeID;
        string prevUrl = mUrl;
        mUrl = url;

        if(mEffectSP!=null)
             mEffectSP.gameObject.AFHide();
        // Fetched here as well in case SetData runs before Start has cached it.
        if (uiMsgReceive == null)
        {
            uiMsgReceive = Global.mUIReceive.GetComponent<UIMsgReceive>();
        }

        if (Img != null && mLoading != null) {
            // Artwork is requested while the texture slot is empty or the path has changed; a
            // reused icon already showing this path just hides the spinner.
            if (Img.mainTexture == null || prevUrl != url)
            {
                mLoading.AFShow();
                UITextureParam utp = new UITextureParam(Img.gameObject);
                utp.texturePath = url;
                utp.texture = Img;
                utp.isMakePixelPerfect = true;
                utp.loadDoneAction = LoadTextureDone;
                UITextureManager.Instance.LoadTexture(utp, true);
            }
            else
            {
                mLoading.AFHide();
            }
        }

       SetNumber(num);

        int colorQua = 0;
        bool isAddEffect = false;
        // Linear scan under a lock on the dictionary itself; the first definition whose name
        // equals the cleaned name supplies the quality, and with no match the quality stays 0.
        lock (InterClient.mItemDesp2)
        {
            foreach(InterMsg.InterItemDef qDef in InterClient.mItemDesp2.Values)
            {
                if (qDef._DB._name == name)
                {
                    colorQua = qDef._DB._quality;
                    break;
                }
            }
        }

        // The effect appears only when GetEffectColor returns a non-empty string for that quality;
        // otherwise mEffectSP stays hidden from the step above.
        if(!EquipUtil.GetEffectColor(colorQua).Equals(""))
        {
            isAddEffect = true;
        }
        
        if(isAddEffect && mEffectSP!=null)
        {
            mEffectSP.gameObject.AFShow();
            mEffectSP.atlas = uiMsgReceive.Res_ItemEffect;
            EquipUtil.AddItemEffect(mEffectSP, colorQua, 68);
        }
    }

    private void SetNumber(string numberStr)
    {
        if (NumLab == null)
        {
            return;
        }
        // Only the exact string "0" blanks the label; unparsable text or a value beyond int range
        // parses to 0 and shows "0".
        if (numberStr.Equals("0")==true) {//0主要是显示碎片类型之类的0为默认不显示数量
            NumLab.text = "";
            return;
        }
        int num = 0;
        int.TryParse(numberStr, out num);
        // Large counts are scaled to one decimal: 250000000 gives "2.5e", 150000 gives "15.0w",
        // and 9999 stays "9999".
        if (num >= 100000000)
        {
            NumLab.text = (num / 100000000f).ToString("0.0") + "e";
        }
        else
        {
            if (num >= 10000)
            {
                NumLab.text = (num / 10000f).ToString("0.0") + "w";
            }
            else
            {
                NumLab.text = num.ToString();
            }
        }
    }

    void ShowItemTips()
    {
        // Empty slots open no tips; otherwise the stored type id is sent under the key "typeid".
        if(isEmpty)
        {
            return;
        }
        Dictionary<string, object> pDict = new Dictionary<string, object>();
        pDict.Add("typeid", mTypeID);
     
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", pDict, true);
    }

    /// <summary>
    /// Called by UITextureManager when the load requested in SetData finishes.
    /// </summary>
    private void LoadTextureDone(Texture tex, UITextureParam texParam) {
        if (mLoading != null) {
            mLoading.AFHide();
        }

    }
}
