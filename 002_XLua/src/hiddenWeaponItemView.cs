/*
 * Draws one cell in the hidden weapon list. SetDB stores the config and list index and sets the
 * name and icon. SetInfo then takes the player's info, or null when the weapon is not activated,
 * and switches between the unlocked and locked look. It also recomputes the red dot, which reads
 * DB, so SetDB must come first. Clicking the background broadcasts HiddenWeapon_ClickItem with the
 * stored index.
 */
using UnityEngine;


public class hiddenWeaponItemView : MonoBehaviour
{
    private hiddenWeapon_baseDB DB;
    private HiddenWeapon.HiddenWeaponInfo Info;
    public GameObject rp_go;
    public GameObject lock_go;//隐秘武器没有解锁的显示的物体
    public UILabel num_lbl;//等级
    public GameObject bg_go;
    public UISprite quaBg_spr;
    public UISprite icon_spr;
    public Transform quaEff_tf;
    public UISprite tag_spr;
    public Transform item_tf;
    public UILabel name_lbl;
    /// <summary>
    /// Stays -1 until SetDB runs, and BgClick ignores clicks while it is -1.
    /// </summary>
    private int index = -1;//索引

    #region MyRegion
    /// <summary>
    /// 设置database
    /// 包括图标，名字
    /// </summary>
    /// <param name="db"></param>
    public void SetDB(hiddenWeapon_baseDB db,int index)
    {
        DB = db;
        this.index = index;

        name_lbl.text = DB._name;
        icon_spr.spriteName = DB._icon;
    }
    /// <summary>
    /// 设置信息，包括属性
    /// 品质背景，八卦属性，锁显示，数据（强化等级）
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(HiddenWeapon.HiddenWeaponInfo info = null)
    {
        Info = info;
        //info = null为你没有激活，info != null为你激活
        if (info != null)
        {
            SetUI();
        }
        else
            SetLock();
        CheckRp();
    }
    /// <summary>
    /// 检查红点
    /// </summary>
    public void CheckRp()
    {
        // The red dot needs total power at least equal to the activation limit, and the bag must
        // hold every consume item in the listed amount. With a limit of 5000 and allPower 4000,
        // the item checks are skipped entirely.
        bool isEnought = DataLibrary.HiddenWeaponSystemViewData.allPower >= DB._active_limit;
        if (isEnought)
        {
            for (int i=0;i<DB._active_consume.Length;i++)
            {
                // Once one item is short, the rest of the loop does nothing.
                if (isEnought)
                {
                    int key = DB._active_consume[i]._key;
                    int value = DB._active_consume[i]._value;
                    if (InterMsg.InterItemDef.GetItemNumInBag(key) < value)
                    {
                        isEnought = false;
                    }
                }
            }
        }
        // The dot is shown only for weapons that are not yet activated. An activated weapon never
        // shows it, even when the bag holds enough.
        rp_go.SetActive(isEnought && Info == null);
    }
    private void SetUI()
    {
        name_lbl.text = StringHelper.BuildString
            (
             Global.GetTip("BaoQiPanel_Tip_25", Info.nQualityLv),
             DB._name
            );
        tag_spr.spriteName = ModelManager.Instance.Get<DataLibrary.HiddenWeaponSystemViewData>().GetSuitType(Info.nSuitType);

        int level = Info.nLevel;
        // A level of 0 or less hides the level label instead of showing an empty +.
        if(level <= 0)
        {
            GameObjectExpand.AFHide(num_lbl.gameObject);
        }
        else
        {
            string str = "";
            if (level > 0)
            {
                str = "+" + level.ToString();
            }
            num_lbl.text = str;
            GameObjectExpand.AFShow(num_lbl.gameObject);
        }

        GameObjectExpand.AFShow(tag_spr.gameObject);
        GameObjectExpand.AFHide(lock_go);
        quaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(Info.nQuality);
    }
    /// <summary>
    /// The locked look keeps the name and icon set by SetDB and leaves the quality background
    /// unchanged.
    /// </summary>
    private void SetLock()
    {
        GameObjectExpand.AFHide(tag_spr.gameObject);
        GameObjectExpand.AFShow(lock_go);
        GameObjectExpand.AFHide(num_lbl.gameObject);
    }
    public hiddenWeapon_baseDB GetDb()
    {
        return DB;
    }

    public HiddenWeapon.HiddenWeaponInfo GetInfo()
    {
        return Info;
    }
    #endregion

    #region 按钮回调
    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
        // Awake calls this, so the open/close sound plays once each time a cell is created.
        PlaySound();
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {

    }
    #endregion

    #region MonoBehaviour(生命周期等函数
    // Use this for initialization
    void Awake()
    {
        //不注释会有穿帮镜头
        GameObjectExpand.AFHide(lock_go);
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void BgClick(GameObject go)
    {
        // Clicks on a cell that never received SetDB are dropped, so a -1 index is never
        // broadcast.
        if (index == -1)
            return;
        AllaNor.MsgDispatch.SendMsg("HiddenWeapon_ClickItem", index, true);
    }
    /// <summary>
    /// 开关界面音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
