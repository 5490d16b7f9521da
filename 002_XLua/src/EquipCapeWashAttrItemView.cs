/*
 * Shows one attribute row of a cape wash with a lock icon. The name and value are coloured by the
 * quality derived from the wash star. The value text is followed by a tip string formatted with
 * the star. Clicking the lock sends a message carrying this row and does not change isLock; the
 * lock state changes only through SetLock, which InitData also calls.
 */
using UnityEngine;
using AllaNor;

public class EquipCapeWashAttrItemView : MonoBehaviour
{
    public UILabel attrType_lbl;            //属性类型
    public UILabel attrValue_lbl;           //属性值

    public GameObject lock_go;          //锁图GO
    public UISprite lock_spr;           //锁图标

    bool isLock;

    UtilCapeWashDataParam mDataParam;

    public UtilCapeWashDataParam DataParam
    {
        get { return mDataParam; }
    }

    public bool IsLock
    {
        get
        {
            return isLock;
        }
    }

    void AddUIListeners()
    {
        UIEventListener.Get(lock_go).onClick = LockClick;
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

    public void InitData(UtilCapeWashDataParam data, bool show_lock, bool fresh_data)
    {
        lock_go.SetActive(show_lock);

        // With fresh_data true, the current lock is kept unless there was no previous data or the
        // attribute key or value changed. Otherwise the lock is reset from data.lockValue, where 1
        // means locked.
        if (!fresh_data ||
            mDataParam == null ||
            mDataParam.attrKey != data.attrKey ||
            mDataParam.attrValue != data.attrValue)
        {
            SetLock(data.lockValue == 1);
        }

        mDataParam = data;

        var item_color = ColorFormatHelper.GetRBGColorByQuality(EquipUtil.GetCapeAttrQualityByStar(data.washStar));

        attrType_lbl.text = Global.GetAttributeName(data.attrKey);
        attrType_lbl.color = item_color;
        attrValue_lbl.text = Global.GetAttributeNum(data.attrKey, data.attrValue) + " " + Global.GetTip("UIM_R_10506", data.washStar);
        attrValue_lbl.color = item_color;
    }

    public void SetLock(bool is_lock)
    {
        isLock = is_lock;
        // The sprite name alone shows the lock state, and MakePixelPerfect resizes the sprite to
        // fit the new image.
        lock_spr.spriteName = isLock ? "img_suo3" : "img_suo4";
        lock_spr.MakePixelPerfect();
    }

    public void LockClick(GameObject go)
    {
        // Sends this item and true; the receiver decides the lock change.
        MsgDispatch.SendMsg("EquipUpgradeViewData_EquipCapeWashAttrLockChange", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
