/*
 * Shows one wash attribute row: InitData fills the lock icon, labels and colour from the data, and
 * Awake wires the lock object's click to LockClick. A click only broadcasts a lock-change message
 * carrying this item when the last InitData passed isClick true. isLock changes only through
 * SetLock, which InitData calls and which is also public.
 */
using UnityEngine;
using DataLibrary;
using AllaNor;

/// <summary>
/// 洗练属性条目
/// </summary>
public class RaiseDragonWashAttrItemView : MonoBehaviour
{
    // 属性类型名
    public UILabel attrType_lbl;
    // 属性值
    public UILabel attrValue_lbl;
    // 锁
    public GameObject lock_go;
    // 锁图片
    public UISprite lock_spr;
    // 是否锁定
    private bool isLock;
    public bool IsLock {
        get { return isLock; }
    }

    /// <summary>
    /// 属性值发生变化时需要刷新
    /// </summary>
    private UtilRaiseDragonWashDataParam mDataParam;
    public UtilRaiseDragonWashDataParam DataParam {
        get { return mDataParam; }
    }


    /// <summary>
    /// 是否点击
    /// </summary>
    public bool isClick = false;

    /// <summary>
    /// 添加组件事件
    /// </summary>
    private void AddUIListeners() {
        UIEventListener.Get(lock_go).onClick = (UIEventListener.VoidDelegate)LockClick;
    }

    /// <summary>
    /// 添加消息监听
    /// </summary>
    private void AddListeners() { }

    /// <summary>
    /// 移除消息监听
    /// </summary>
    private void RemoveListeners() { }


    private void Awake() {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy() {
        RemoveListeners();
    }

    // 初始化数据
    public void InitData(UtilRaiseDragonWashDataParam data, bool show_lock, bool fresh_data, bool isClick) {
        this.lock_go.SetActive(show_lock);

        // 刷新数据时保持锁住状态不变
        if (fresh_data) {
            // On a refresh the lock is reset from data only when there was no earlier data or the
            // key or value changed, so the same key and value keep the current lock state.
            if (null == mDataParam ||
                mDataParam.attrKey != data.attrKey ||
                mDataParam.attrValue != data.attrValue) {
                // Only a lockValue of exactly 1 counts as locked.
                SetLock(data.lockValue == 1);
            }
        } else {
            SetLock(data.lockValue == 1);
        }

        // Stored after the comparison so the next refresh compares against this data.
        mDataParam = data;
        this.isClick = isClick;

        // Both labels share one colour taken from the quality for washStar.
        Color col = ColorFormatHelper.GetRBGColorByQuality(EquipUtil.GetCapeAttrQualityByStar(data.washStar), false, true);

        attrType_lbl.text = Global.GetAttributeName(data.attrKey, false, 0, false, false);
        attrType_lbl.color = col;

        attrValue_lbl.text = StringHelper.BuildString(Global.GetAttributeNum(data.attrKey, data.attrValue, false, 2), " ", Global.GetTip("UIM_R_10506", data.washStar));
        attrValue_lbl.color = col;

    }

    /// <summary>
    /// 设置锁
    /// </summary>
    /// <param name="is_lock"></param>
    public void SetLock(bool is_lock) {
        isLock = is_lock;
        lock_spr.spriteName = (isLock) ? "img_suo3" : "img_suo4";
    }

    /// <summary>
    /// 点击锁
    /// </summary>
    /// <param name="go"></param>
    public void LockClick(GameObject go) {
        if (isClick) {
            // The item itself is sent, so a listener can read DataParam and IsLock.
            MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonWashAttrLockChange, this, true);
        }
    }

    /// <summary>
    /// 播放界面开启音效
    /// </summary>
    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
