/*
 * Drives one item slot: SetItem stores an equipment or card entry, reads its quality from
 * InterClient.mItemDesp2 and shows its upgrade stars, while HideTexture and ClearData hide parts
 * of the slot and reset the quality to 0. Update runs every frame to spin the Loading indicator
 * while a texture is awaited, to pass mQuality to EquipUtil.AddItemEffect and to keep BuiTexture
 * pixel-perfect. Start gives the effect sprite its atlas from Global.uiMsgReceive. Clicks are
 * forwarded to Target as a message.
 */
using UnityEngine;

public class AttributeButton : MonoBehaviour
{
    public GameObject Target;
    /// <summary>
    /// Set from outside to request the spinner; Update shows it only while this is true and
    /// BuiTexture.mainTexture is still null.
    /// </summary>
    [HideInInspector]
    public bool StartLoading = false;
    public GameObject Loading;
    public GameObject spriteX;
    public GameObject positionName;
    public UILabel mUpgradeCount;
    public UISprite ItemEffect;
    public UITexture BuiTexture;
    [HideInInspector]
    public int buttonPos = 0;

    private float LoadingTime = 0;
    /// <summary>
    /// Quality passed to EquipUtil.AddItemEffect every frame; it is 0 before any SetItem and after
    /// HideTexture or ClearData.
    /// </summary>
    private int mQuality = 0;

    private string ClickMessage = "ShowPanel";
    private InterMsg.InterItem it;
    private UIMsgReceive uiMsgReceive;


    /// <summary>
    /// 隐藏图片
    /// </summary>
    public void HideTexture()
    {
        GameObjectExpand.AFHide(BuiTexture.gameObject);
        SetLabelTipActive(true);

        mQuality = 0;
    }
    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearData()
    {
        if (spriteX != null)
            GameObjectExpand.AFHide(spriteX);

        if (ItemEffect != null)
            GameObjectExpand.AFHide(ItemEffect.gameObject);

        mQuality = 0;

        if (Loading != null)
            GameObjectExpand.AFHide(Loading);
    }

    void Start()
    {
        uiMsgReceive = Global.uiMsgReceive;
        if (ItemEffect != null)
        {
            GameObjectExpand.AFHide(ItemEffect.gameObject);
            ItemEffect.atlas = uiMsgReceive.Res_ItemEffect;
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        if (mUpgradeCount != null)
        {
            mUpgradeCount.text = "";
        }

        SetLabelTipActive(true);
    }
    public void SetLabelTipActive(bool isActive)
    {
        if (positionName != null)
        {
            positionName.SetActive(isActive);
        }
    }
    /// <summary>
    /// 设置装备或者卡片
    /// </summary>
    /// <param name="it">装备或者卡片信息</param>
    public void SetItem(InterMsg.InterItem it)
    {
        SetLabelTipActive(false);
        ClearData();
        this.it = it;
        // Quality comes from the item description table keyed by the item's type ID, not from the
        // item itself.
        mQuality = InterClient.mItemDesp2[it.mTypeID]._DB._quality;
        SetUpgradeCount(it.mUpgradeCount);

    }

    public void SetUpgradeCount(int upgradeCount)
    {
        if(mUpgradeCount == null)
        {
            return;
        }

        // Example: 3 gives the colour prefix from EquipUtil followed by "3", plus stars; 0 or a
        // negative count hides the label.
        if (upgradeCount > 0)
        {
            mUpgradeCount.text = EquipUtil.GetStarLabelColor(upgradeCount) + upgradeCount.ToString();
            EquipUtil.AddGradeStar(mUpgradeCount, upgradeCount);

            GameObjectExpand.AFShow(mUpgradeCount.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(mUpgradeCount.gameObject);
        }
    }

    void Update()
    {
        if (Loading != null)
        {
            // Hides the spinner whenever the texture object itself is inactive.
            if (!BuiTexture.gameObject.activeSelf)
            {
                GameObjectExpand.AFHide(Loading);
            }
        }

        if (Loading != null)
        {
            if (StartLoading && BuiTexture.mainTexture == null)
            {
                // Unscaled time keeps the spin rate independent of game speed.
                LoadingTime += Time.unscaledDeltaTime;
                // At 60 fps a frame takes about 0.0167 s, past the 0.01 s threshold, so the
                // spinner usually turns 8 degrees every frame, about 480 degrees per second.
                if (LoadingTime >= 0.01f)//频率加快定时刷新Loading
                {
                    if (!Loading.activeSelf)
                        GameObjectExpand.AFShow(Loading);
                    LoadingTime = 0;
                    Loading.transform.Rotate(new Vector3(0, 0, -8));
                }
            }
            else
            {
                // Once loading stops or the texture has arrived, the spinner is hidden.
                if (Loading.activeSelf)
                    GameObjectExpand.AFHide(Loading);
            }
        }
        EquipUtil.AddItemEffect(ItemEffect, mQuality, 68);

        if (BuiTexture != null && BuiTexture.material != null)
        {
            BuiTexture.MakePixelPerfect();
        }

    }

    public void OnClick()
    {
        if (Target != null)
        {
            // Unity's SendMessage calls a method named ShowPanel on Target's components, passing
            // this button as the argument.
            Target.SendMessage(ClickMessage, this);
        }
    }
}
